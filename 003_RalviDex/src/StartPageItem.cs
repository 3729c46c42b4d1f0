/*
 * Immutable description of a start page entry. The four reference arguments must be non-null or an
 * ArgumentNullException is thrown, while the Color struct needs no check. Every property only
 * returns the value fixed at construction.
 */
using System;
using System.Drawing;

  public class StartPageItem
  {
    private readonly string title;
    private readonly string description;
    private readonly string windowType;
    private readonly ConnectionDescriptor recentWindow;
    private readonly Color color;

    public StartPageItem(string title, string description, string windowType, ConnectionDescriptor recentWindow, Color color)
    {
      if (title == null)
        throw new ArgumentNullException("title");
      if (description == null)
        throw new ArgumentNullException("description");
      if (windowType == null)
        throw new ArgumentNullException("windowType");
      if (recentWindow == null)
        throw new ArgumentNullException("recentWindow");
      this.title = title;
      this.description = description;
      this.windowType = windowType;
      this.recentWindow = recentWindow;
      this.color = color;
    }

    public string Title
    {
      get
      {
        return this.title;
      }
    }

    public string Description
    {
      get
      {
        return this.description;
      }
    }

    public string WindowType
    {
      get
      {
        return this.windowType;
      }
    }

    public ConnectionDescriptor RecentWindow
    {
      get
      {
        return this.recentWindow;
      }
    }

    public Color Color
    {
      get
      {
        return this.color;
      }
    }
  }
