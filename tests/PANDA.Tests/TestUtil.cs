using System.Reflection;

namespace PANDA.Tests
{
    static class TestUtil
    {
        public static T GetField<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }
    }
}
