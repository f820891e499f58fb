// Stand-in for Android.Content.Context, Android.Content.Res.Resources and
// Android.Runtime.ResourceDesignerAttribute of Mono.Android. Raw resources are the files that the
// build copies to Resources/raw in the output folder, as the APK holds them in res/raw.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Android.Content
{
    public class Context
    {
        public Res.Resources Resources => new Res.Resources(GetType().Assembly);
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        private readonly Assembly app;

        internal Resources(Assembly app)
        {
            this.app = app;
        }

        /// <summary>
        /// Opens the raw file whose name in the app's Resource.Raw has this id.
        /// </summary>
        public Stream OpenRawResource(int id)
        {
            string designer = app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>().FullName;
            string name = app.GetType(designer + "+Raw").GetFields()
                .First(field => (int)field.GetRawConstantValue() == id).Name;
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", "raw");
            return File.OpenRead(Directory.GetFiles(folder, name + ".*").Single());
        }
    }
}
