/*
 * Holds a fixed table of 74 LinkDescriptor entries and returns it through the static GetTables.
 * Unlike DefaultColumns and ViewDefinitions, each entry takes its first argument from the same
 * lookup key rather than an empty string.
 */
using MongoDB.Bson;

/// <summary>
/// The class is sealed and instantiable, but its data and accessor are static, so the table is
/// reached through the type name.
/// </summary>
internal sealed class TableDefinitions
{
    public TableDefinitions()
    {
    }

    /// <summary>
    /// Built once at type initialization with 295 StringLookup calls: four per entry, less one for
    /// the 27th entry, whose third argument is a literal string. A lookup that throws makes the
    /// class unusable through TypeInitializationException. The 49th and 50th entries use the same
    /// third-argument key. The second-argument keys of entries 2, 46 and 48 also appear in
    /// ViewDefinitions.
    /// </summary>
    private static readonly LinkDescriptor[] tables =
    {
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399603037), StringLookup.GetString(-1399603010), StringLookup.GetString(-1399603179)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399657103), StringLookup.GetString(-1399601586), StringLookup.GetString(-1399601240)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399601815), StringLookup.GetString(-1399637369), StringLookup.GetString(-1399637315)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399637931), StringLookup.GetString(-1399637919), StringLookup.GetString(-1399637607)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399636464), StringLookup.GetString(-1399636446), StringLookup.GetString(-1399636377)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399636830), StringLookup.GetString(-1399636803), StringLookup.GetString(-1399636978)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399639096), StringLookup.GetString(-1399639065), StringLookup.GetString(-1399639289)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399639590), StringLookup.GetString(-1399639573), StringLookup.GetString(-1399639795)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399715784), StringLookup.GetString(-1399638167), StringLookup.GetString(-1399638831)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399641595), StringLookup.GetString(-1399641584), StringLookup.GetString(-1399641512)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399641275), StringLookup.GetString(-1399641272), StringLookup.GetString(-1399641967)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399641740), StringLookup.GetString(-1399640444), StringLookup.GetString(-1399640381)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399640920), StringLookup.GetString(-1399640902), StringLookup.GetString(-1399641076)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399640738), StringLookup.GetString(-1399640726), StringLookup.GetString(-1399643489)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399643297), StringLookup.GetString(-1399643280), StringLookup.GetString(-1399643915)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399642169), StringLookup.GetString(-1399642152), StringLookup.GetString(-1399642310)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399642828), StringLookup.GetString(-1399642809), StringLookup.GetString(-1399645454)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399645722), StringLookup.GetString(-1399645700), StringLookup.GetString(-1399644509)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399644761), StringLookup.GetString(-1399644738), StringLookup.GetString(-1399644692)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399647678), StringLookup.GetString(-1399647663), StringLookup.GetString(-1399647360)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399647412), StringLookup.GetString(-1399647406), StringLookup.GetString(-1399647365)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399648193), StringLookup.GetString(-1399648182), StringLookup.GetString(-1399647870)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399647879), StringLookup.GetString(-1399646575), StringLookup.GetString(-1399646471)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399646345), StringLookup.GetString(-1399647096), StringLookup.GetString(-1399646998)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399646723), StringLookup.GetString(-1399646954), StringLookup.GetString(-1399646859)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399649354), StringLookup.GetString(-1399649343), StringLookup.GetString(-1399649500)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399682853), "B9483B6D-8ECB-46BF-BDBD-B81F528DEB73", StringLookup.GetString(-1399649839)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399648607), StringLookup.GetString(-1399648592), StringLookup.GetString(-1399648743)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399648424), StringLookup.GetString(-1399648401), StringLookup.GetString(-1399649104)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399648960), StringLookup.GetString(-1399648939), StringLookup.GetString(-1399651691)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399651572), StringLookup.GetString(-1399651553), StringLookup.GetString(-1399651505)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399652324), StringLookup.GetString(-1399652319), StringLookup.GetString(-1399652272)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399652007), StringLookup.GetString(-1399651972), StringLookup.GetString(-1399650644)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399650334), StringLookup.GetString(-1399650555), StringLookup.GetString(-1399651196)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399651025), StringLookup.GetString(-1399651007), StringLookup.GetString(-1399620925)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399620759), StringLookup.GetString(-1399621495), StringLookup.GetString(-1399621630)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399621251), StringLookup.GetString(-1399619958), StringLookup.GetString(-1399620059)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399620463), StringLookup.GetString(-1399620446), StringLookup.GetString(-1399620362)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399620099), StringLookup.GetString(-1399620338), StringLookup.GetString(-1399620286)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399622909), StringLookup.GetString(-1399622887), StringLookup.GetString(-1399623552)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399623210), StringLookup.GetString(-1399623186), StringLookup.GetString(-1399623316)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399621751), StringLookup.GetString(-1399621724), StringLookup.GetString(-1399621819)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399622218), StringLookup.GetString(-1399622208), StringLookup.GetString(-1399622146)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399624716), StringLookup.GetString(-1399624948), StringLookup.GetString(-1399624908)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399623722), StringLookup.GetString(-1399623709), StringLookup.GetString(-1399623883)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399609614), StringLookup.GetString(-1399624606), StringLookup.GetString(-1399624268)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399717360), StringLookup.GetString(-1399627155), StringLookup.GetString(-1399626847)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399613920), StringLookup.GetString(-1399626896), StringLookup.GetString(-1399627561)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399625989), StringLookup.GetString(-1399626215), StringLookup.GetString(-1399626135)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399626659), StringLookup.GetString(-1399626215), StringLookup.GetString(-1399626627)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399629226), StringLookup.GetString(-1399629223), StringLookup.GetString(-1399628884)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399629314), StringLookup.GetString(-1399629545), StringLookup.GetString(-1399629494)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399628300), StringLookup.GetString(-1399628539), StringLookup.GetString(-1399628477)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399631659), StringLookup.GetString(-1399631644), StringLookup.GetString(-1399631850)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399630087), StringLookup.GetString(-1399630316), StringLookup.GetString(-1399630265)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399630844), StringLookup.GetString(-1399630838), StringLookup.GetString(-1399630777)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399632918), StringLookup.GetString(-1399632903), StringLookup.GetString(-1399633090)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399631996), StringLookup.GetString(-1399631981), StringLookup.GetString(-1399631932)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399632631), StringLookup.GetString(-1399632614), StringLookup.GetString(-1399632558)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399635031), StringLookup.GetString(-1399635005), StringLookup.GetString(-1399635190)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399635603), StringLookup.GetString(-1399635586), StringLookup.GetString(-1399634421)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399801250), StringLookup.GetString(-1399801233), StringLookup.GetString(-1399800949)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399800143), StringLookup.GetString(-1399800128), StringLookup.GetString(-1399800303)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399800804), StringLookup.GetString(-1399800785), StringLookup.GetString(-1399800706)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399803322), StringLookup.GetString(-1399803308), StringLookup.GetString(-1399802986)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399803594), StringLookup.GetString(-1399803579), StringLookup.GetString(-1399802212)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399802777), StringLookup.GetString(-1399802757), StringLookup.GetString(-1399802434)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399805122), StringLookup.GetString(-1399805091), StringLookup.GetString(-1399805754)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399804317), StringLookup.GetString(-1399804294), StringLookup.GetString(-1399803987)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399804425), StringLookup.GetString(-1399804663), StringLookup.GetString(-1399804606)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399807855), StringLookup.GetString(-1399807838), StringLookup.GetString(-1399807795)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399806735), StringLookup.GetString(-1399806955), StringLookup.GetString(-1399806925)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399806712), StringLookup.GetString(-1399806685), StringLookup.GetString(-1399809398)),
        new LinkDescriptor(StringLookup.GetString(-1399603046), StringLookup.GetString(-1399809114), StringLookup.GetString(-1399809084), StringLookup.GetString(-1399809039)),
    };

    /// <summary>
    /// Returns the shared array, not a copy, so an element written by one caller is seen by all;
    /// callers get the entries in the order declared above.
    /// </summary>
    internal static LinkDescriptor[] GetTables()
    {
        return tables;
    }

}
