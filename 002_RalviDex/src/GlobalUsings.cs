// 002 keeps some of its classes in namespace RalviDex; its other files use them by plain name.
global using RalviDex;
