/*
 * Gives one shared T per type, made when the class is first used.
 */
namespace tutorial
{
    class Singleton<T> where T : new()
    {
        private static T instance = new T();

        public static T Get()
        {
            return instance;
        }
    }
}
