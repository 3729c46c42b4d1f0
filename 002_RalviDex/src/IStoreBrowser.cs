/*
 * A page collection view and data node. It adds a document from an IUserStore and grants access
 * for an entry and a string. Four tiers each pair an observable text with a string list, and a
 * tenth does the same. Further members expose boolean labels, captions and two integer handles.
 */
using MongoDB.Bson;
using SolbeDex.MongoDB.Common;
using System.Collections.Generic;

#nullable enable

internal interface IStoreBrowser : IPageCollectionView, IDataNode {
    void AddDocument( IUserStore openWindow );
    /// <summary>
    /// Takes the same parameter shape as IDatabaseBrowser.CanAccess but returns nothing.
    /// </summary>
    void Grant( IDocumentEntry documentTab, string question );
    TextObservable GetPrimaryNames();
    IEnumerable<string> GetPrimaryList();
    TextObservable GetSecondaryNames();
    IEnumerable<string> GetSecondaryList();
    TextObservable GetTertiaryNames();
    IEnumerable<string> GetTertiaryList();
    TextObservable GetQuaternaryNames();
    IEnumerable<string> GetQuaternaryList();
    BoolSetting GetFirstLabel();
    BoolSetting GetSecondLabel();
    BoolSetting GetThirdLabel();
    BoolSetting GetFourthLabel();
    BoolSetting GetFifthLabel();
    BoolSetting GetSixthLabel();
    BoolSetting GetSeventhLabel();
    BoolSetting GetEighthLabel();
    TextObservable GetNinthNames();
    BoolSetting GetNinthLabel();
    TextObservable GetTenthNames();
    IEnumerable<string> GetTenthList();
    IntegerValue GetFirstHandle();
    IntegerValue GetSecondHandle();
    BoolSetting GetFirstCaption();
    BoolSetting GetSecondCaption();
}
