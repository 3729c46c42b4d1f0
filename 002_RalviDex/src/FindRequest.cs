/*
 * Immutable description of a find request, built by one public constructor or four factories. Each
 * factory fills one shape: exact or partial matching on a sort field, a name with filter text, or
 * a name with an offset and limit range. The flags HasRange, UseFilter, IsExact and IsPartial tell
 * readers which shape they hold. All setters are private, so a request never changes after
 * creation.
 */
using System;

internal sealed class FindRequest
{
    private String m_name;
    private long m_offset;
    private long m_limit;
    private bool m_hasRange;
    private string m_sortField;
    private bool m_exact;
    private bool m_partial;
    private string m_filterText;
    private bool m_useFilter;

    /// <summary>
    /// Strings start as empty text so that requests built by the factories never return null from
    /// the string getters.
    /// </summary>
    private FindRequest()
    {
        SetName(String.Empty);
        SetSortField(String.Empty);
        SetFilterText(String.Empty);
    }

    /// <summary>
    /// This constructor does not chain to the private one, so GetName and GetFilterText return null
    /// for requests built here, and neither the range nor the filter flag is set.
    /// </summary>
    public FindRequest(string sortField, bool partial)
    {
        SetSortField(sortField);
        SetPartial(partial);
    }

    /// <summary>
    /// The exact flag is stored as passed, and partial stays false.
    /// </summary>
    public static FindRequest CreateExact(string sortField, bool exact)
    {
        FindRequest request = new FindRequest();
        request.SetSortField(sortField);
        request.SetExact(exact);
        return request;
    }

    public static FindRequest CreatePartial(string sortField)
    {
        FindRequest request = new FindRequest();
        request.SetSortField(sortField);
        request.SetPartial(true);
        return request;
    }

    /// <summary>
    /// Sets UseFilter; the sort field stays empty and no range is set.
    /// </summary>
    public static FindRequest CreateFiltered(string name, string filterText)
    {
        FindRequest request = new FindRequest();
        request.SetName(name);
        request.SetFilterText(filterText);
        request.SetUseFilter(true);
        return request;
    }

    /// <summary>
    /// Offset and limit are stored without checks; HasRange is what marks them as meaningful.
    /// </summary>
    public static FindRequest CreateRange(string name, long offset, long limit)
    {
        FindRequest request = new FindRequest();
        request.SetName(name);
        request.SetOffset(offset);
        request.SetLimit(limit);
        request.SetHasRange(true);
        return request;
    }

    public string GetName()
    {
        return m_name;
    }

    private void SetName(string name)
    {
        this.m_name = name;
    }

    public long GetOffset()
    {
        return m_offset;
    }

    private void SetOffset(long offset)
    {
        this.m_offset = offset;
    }

    public long GetLimit()
    {
        return m_limit;
    }

    private void SetLimit(long limit)
    {
        this.m_limit = limit;
    }

    public bool HasRange()
    {
        return m_hasRange;
    }

    private void SetHasRange(bool hasRange)
    {
        this.m_hasRange = hasRange;
    }

    public string GetSortField()
    {
        return m_sortField;
    }

    private void SetSortField(string sortField)
    {
        this.m_sortField = sortField;
    }

    public bool IsExact()
    {
        return m_exact;
    }

    private void SetExact(bool exact)
    {
        this.m_exact = exact;
    }

    public bool IsPartial()
    {
        return m_partial;
    }

    private void SetPartial(bool partial)
    {
        this.m_partial = partial;
    }

    public string GetFilterText()
    {
        return m_filterText;
    }

    private void SetFilterText(string filterText)
    {
        this.m_filterText = filterText;
    }

    public bool UseFilter()
    {
        return m_useFilter;
    }

    private void SetUseFilter(bool useFilter)
    {
        this.m_useFilter = useFilter;
    }
}
