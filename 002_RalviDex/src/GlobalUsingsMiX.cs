// Apart from GlobalUsings.cs so that a left-out RalviDex.MiXControls does not take the RalviDex using with it.
global using RalviDex.MiXControls;
