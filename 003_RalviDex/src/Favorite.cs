/*
 * A named piece of text with an integer id. The constructor rejects null text or name, but the
 * public setters do not check, so null can be assigned later. Any int is accepted as the id, and
 * SetId is internal, so only code in the same assembly can renumber it.
 */
using System;

  internal class Favorite
  {
    private string text;
    private string favoriteName;
    private int id;

    public Favorite(int id, string favoriteName, string text)
    {
      if (text == null)
        throw new ArgumentNullException("text");
      if (favoriteName == null)
        throw new ArgumentNullException("favoriteName");
      this.SetId(id);
      this.SetText(text);
      this.SetFavoriteName(favoriteName);
    }

    public string Text()
    {
      return this.text;
    }

    public void SetText(string value)
    {
      this.text = value;
    }

    public string FavoriteName()
    {
      return this.favoriteName;
    }

    public void SetFavoriteName(string value)
    {
      this.favoriteName = value;
    }

    public int Id()
    {
      return this.id;
    }

    internal void SetId(int value)
    {
      this.id = value;
    }
  }
