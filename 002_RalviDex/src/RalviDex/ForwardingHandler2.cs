/*
 * Adapts IPageMapper to IConnectionBinder: MapRecord hands each node to the binder given at
 * construction and ignores the menu argument.
 */
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System;

namespace RalviDex;

/// <summary>
/// 類別：轉送節點的包裝類別
/// </summary>
internal sealed class ForwardingHandler2 : IPageMapper
{
    /// <summary>
    /// 連線繫結類別
    /// </summary>
    private readonly IConnectionBinder binder;

    /// <summary>
    /// 建構函式
    /// </summary>
    public ForwardingHandler2(IConnectionBinder connectionBinder)
    {
        // A null binder is rejected here so that MapRecord never calls through null.
        if (connectionBinder == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1399414402));
        }

        binder = connectionBinder;
    }

    /// <summary>
    /// 將節點轉交給繫結類別
    /// </summary>
    public void MapRecord(INodeBase node, MenuNode menu)
    {
        binder.Bind(node);
    }
}
