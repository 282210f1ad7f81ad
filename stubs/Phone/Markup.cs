// Stand-in for Silverlight's XAML reader: builds the element tree of a XAML file that the app embeds.
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows.Markup
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public ContentPropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The XAML that the app embeds under this name, or null.
        internal static XElement Read(string name)
        {
            using (var stream = Application.Current.GetType().Assembly.GetManifestResourceStream(name))
                return stream == null ? null : XElement.Load(stream);
        }

        // Builds the element, or fills target where one is given. Events go to the component's
        // methods, x:Name to its FindName, and {Binding Path} reads Path from data.
        internal static object Build(XElement element, object target, object component, object data)
        {
            var type = target?.GetType() ?? Resolve(element.Name);
            if (type == typeof(DataTemplate))
                return new DataTemplate { Content = element.Elements().First() };
            var obj = target ?? Activator.CreateInstance(type);
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != X + "Class"))
            {
                var name = attribute.Name.LocalName;
                var text = attribute.Value;
                if (name == "Name" && component is FrameworkElement scope)
                    scope.Names[text] = obj;
                var handled = type.GetEvent(name);
                if (handled != null)
                {
                    handled.AddEventHandler(obj, Delegate.CreateDelegate(handled.EventHandlerType, component, text));
                    continue;
                }
                var property = type.GetProperty(name);
                property.SetValue(obj, text.StartsWith("{Binding ") ? data.GetType().GetProperty(text[9..^1]).GetValue(data)
                    : property.PropertyType.IsInstanceOfType(text) ? text
                    : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text));
            }
            foreach (var child in element.Elements())
            {
                // A property element such as <Page.ApplicationBar> names its property; other
                // children go into the content property.
                var dot = child.Name.LocalName.IndexOf('.');
                var property = type.GetProperty(dot < 0 ? type.GetCustomAttribute<ContentPropertyAttribute>().Name : child.Name.LocalName[(dot + 1)..]);
                foreach (var item in dot < 0 ? new[] { child } : child.Elements())
                {
                    var value = Build(item, null, component, data);
                    if (property.GetValue(obj) is IList collection)
                        collection.Add(value);
                    else
                        property.SetValue(obj, value);
                }
            }
            return obj;
        }

        // The presentation namespace maps to System.Windows.Controls or System.Windows.
        static Type Resolve(XName name)
        {
            var assembly = typeof(XamlLoader).Assembly;
            var ns = name.NamespaceName;
            return ns.StartsWith("clr-namespace:") ? assembly.GetType(ns[14..].Split(';')[0] + "." + name.LocalName)
                : assembly.GetType("System.Windows.Controls." + name.LocalName) ?? assembly.GetType("System.Windows." + name.LocalName);
        }
    }
}
