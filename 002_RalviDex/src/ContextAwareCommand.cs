/*
 * Only stores the converter registry it is given; a null registry makes the constructor throw
 * ArgumentNullException.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraLayout;

internal sealed class ContextAwareCommand
{
    private readonly IConverterRegistry owner;

    public ContextAwareCommand(IConverterRegistry owner)
    {
        this.owner = owner;
        if(owner==null)
            throw new ArgumentNullException(nameof(owner));
    }
}
