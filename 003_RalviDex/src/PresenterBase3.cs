using System;

public class PresenterBase3<T, U> : IPairSource<T, U>
    where T : class
    where U : class
{
    /// <summary>
    /// Rejects a null model or view, so First and Second are never null once constructed.
    /// </summary>
    protected PresenterBase3(T model, U view)
    {
        if (model == null)
        {
            throw new ArgumentNullException("model");
        }
        if (view == null)
        {
            throw new ArgumentNullException("view");
        }
        First = model;
        Second = view;
    }

    public T First { get; private set; }

    public U Second { get; private set; }
}
