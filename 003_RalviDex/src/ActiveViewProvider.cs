/*
 * Resolves the window host on every call by asking the container for the session provider, so the
 * result tracks the current session rather than one captured at construction.
 */
using System;

  internal class ActiveViewProvider : IContextProvider
  {
    private readonly IDiContainer container;

    public ActiveViewProvider(IDiContainer diContainer)
    {
      if (diContainer == null)
        throw new ArgumentNullException("diContainer");
      this.container = diContainer;
    }

    public IWindowHost GetContext()
    {
      return this.container.Get<ISessionProvider>().Session();
    }
  }
