/*
 * Holds a fixed array of link descriptors built from a hard-coded list of display names. Each name
 * is passed through the private factory. The array is filled once, when the class is first used,
 * in the order of the listing.
 */
using System;

internal static class DefaultItemCatalog
{
    /// <summary>
    /// Readonly fixes only the array reference, so code inside the assembly can still replace
    /// elements. Duplicate names would not be rejected.
    /// </summary>
    internal static readonly LinkDescriptor[] Items = new LinkDescriptor[] {

Create("Abomination"),
Create("Alan"),
Create("Amalgam"),
Create("Ameer"),
Create("Amelia"),
Create("Angry Amanda"),
Create("Angry Antonio"),
Create("Angry Anzu"),
Create("Angry Bayek"),
Create("Angry Harry"),
Create("Angry Johanna"),
Create("Angry Juri"),
Create("Angry Lilliebelle"),
Create("Angry Taki"),
Create("Angry Yuko"),
Create("Angry Zeke"),
Create("Ant Man"),
Create("Anthony A"),
Create("Anthony B"),
Create("Anthony C"),
Create("April"),
Create("Aragami"),
Create("Aragami (alt)"),
Create("Arial"),
Create("Arte"),
Create("Aska"),
Create("Aziza"),
Create("Nightmare Bayek"),
Create("Bedouin Bayek"),
Create("Bunny Ben"),
Create("Beard Bertrand"),
Create("Angry Beverly"),
Create("Big Bud"),
Create("Big Samir"),
Create("Naked Big Samir"),
Create("Bibo"),
Create("Bibo (alt)"),
Create("Bimbo"),
Create("Billy Bones"),
Create("Bimini"),
Create("Bloo"),
Create("Bloo (alt)"),
Create("Brenda"),
Create("Nude Brenda"),
Create("Brenda (dirty)"),
Create("Brickwall"),
Create("Campx"),
Create("Candice"),
Create("Cap Mannah"),
Create("Cappy"),
Create("Caretaker Cappy"),
Create("Chess Cappy"),
Create("Citizen Cappy"),
Create("Math Cappy"),
Create("Cabbie"),
Create("Card Hat"),
Create("Casper"),
Create("Casper (alt)"),
Create("Chance"),
Create("Chance (alt)"),
Create("Charlie"),
Create("Charlie (alt)"),
Create("Cole"),
Create("Colonel"),

    };

    private static LinkDescriptor Create(string name)
    {
        // The link is the name with a res: prefix, and spaces and parentheses are kept as they
        // are. For example, Alan gives res:Alan and Aragami (alt) gives res:Aragami (alt).
        string link = "res:" + name;
        // The same name goes into both the second and third arguments, after an empty first
        // argument.
        return new LinkDescriptor(string.Empty, name, name, link);
    }
}
