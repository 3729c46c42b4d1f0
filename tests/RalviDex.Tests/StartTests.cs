using System.Linq;
using System.Reflection;
using Unity;
using Xunit;

namespace RalviDex.Tests
{
    public class StartTests
    {
        // The container as the start fills it (AppBootstrap.RegisterServices).
        internal static ServiceContainer Registered()
        {
            var container = new ServiceContainer();
            typeof(AppBootstrap).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { container });
            return container;
        }

        // Runs the action on the test thread under the given synchronization context (null: none, so
        // what a worker posts back runs on a pool thread while the test waits), then puts the
        // thread's own context back.
        internal static void RunWith(System.Threading.SynchronizationContext context, System.Action action)
        {
            var previous = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            try { action(); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(previous); }
        }

        // The dispatcher runs a menu command by resolving IActionHandler under the command's key:
        // every key the start registers must give a handler.
        [Fact]
        public void EveryRegisteredCommandKeyResolvesToItsHandler()
        {
            var container = Registered();
            var unity = (IUnityContainer)typeof(ServiceContainer)
                .GetField("m_Container", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(container);
            var keys = unity.Registrations.Where(r => r.RegisteredType == typeof(IActionHandler) && r.Name != null)
                .Select(r => r.Name).ToList();

            Assert.Contains("StartPage", keys);
            foreach (var key in keys)
            {
                Assert.NotNull(container.ResolveNamed<IActionHandler>(key));
            }
        }
    }
}
