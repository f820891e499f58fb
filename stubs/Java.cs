// Stand-in for Java.Lang.Object of Mono.Android: the boxed Java value that adapters hand back.
namespace Java.Lang
{
    public class Object
    {
        private readonly object value;

        private Object(object value)
        {
            this.value = value;
        }

        public static implicit operator Object(int value)
        {
            return new Object(value);
        }

        public override string ToString()
        {
            return System.Convert.ToString(value);
        }
    }
}
