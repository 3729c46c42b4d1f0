/*
 * A page attached to an IUserStore that exposes a name list plus observable text, integer and
 * boolean values.
 */
using System.Collections.Generic;
using SolbeDex.MongoDB.Common;

#nullable enable

internal interface IConnectionItem : IPageActions {
    void Attach( IUserStore openWindow );

    IEnumerable<string> GetNames();

    TextObservable GetDbStats_Size();

    TextObservable GetSecondBox();

    TextObservable GetThirdBox();

    IntegerValue GetConnectionString_AuthenticationDbList();

    BoolSetting GetFirstLabelText();

    IntegerValue GetSecondMenu();
}
