// The user classes live in namespace RalviDex.Class; the program's files use them by plain name.
global using RalviDex.Class;
