// Stands in for Silverlight's XAML reader behind Application.LoadComponent: reads an app's embedded XAML onto
// its component, creating the elements, setting their properties and binding their events to the component.
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class XamlLoader
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // The XAML resource of that path in assembly, or null when it has none.
        internal static XElement Read(Assembly assembly, string path)
        {
            using var stream = assembly.GetManifestResourceStream(path);
            return stream == null ? null : XElement.Load(stream);
        }

        internal static void Load(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            var assembly = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == parts[0]);
            Fill(component, Read(assembly, parts[1]), component);
        }

        static void Fill(object target, XElement element, object component)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name != X + "Class"))
            {
                var name = attribute.Name.LocalName;
                var dot = name.IndexOf('.');
                if (attribute.Name == X + "Name")
                {
                    ((FrameworkElement)target).Name = attribute.Value;
                    ((FrameworkElement)component).RegisterName(attribute.Value, target);
                }
                else if (dot >= 0)
                {
                    var setter = Resolve(attribute.Name.Namespace + name.Substring(0, dot)).GetMethod("Set" + name.Substring(dot + 1));
                    setter.Invoke(null, [target, Convert(attribute.Value, setter.GetParameters()[1].ParameterType)]);
                }
                else if (type.GetEvent(name) is EventInfo handled)
                {
                    var handler = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    handled.AddEventHandler(target, handler.CreateDelegate(handled.EventHandlerType, component));
                }
                else
                {
                    var property = type.GetProperty(name);
                    property.SetValue(target, Convert(attribute.Value, property.PropertyType));
                }
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot < 0)
                {
                    var content = Create(child, component);
                    if (type.GetProperty("Children")?.GetValue(target) is IList children)
                        children.Add(content);
                    else
                        (type.GetProperty("Child") ?? type.GetProperty("Content")).SetValue(target, content);
                    continue;
                }
                // A property element: it sets that property, adds to its collection or, when the property is
                // attached (Owner.Prop), adds to Owner.GetProp(target).
                var values = child.Elements().Select(value => Create(value, component)).ToList();
                if (values.Count == 0)
                    continue;
                var name = child.Name.LocalName.Substring(dot + 1);
                var property = type.GetProperty(name);
                var collection = property == null
                    ? Resolve(child.Name.Namespace + child.Name.LocalName.Substring(0, dot)).GetMethod("Get" + name).Invoke(null, [target])
                    : property.GetValue(target);
                if (collection is IList list)
                    values.ForEach(value => list.Add(value));
                else
                    property.SetValue(target, values[0]);
            }
        }

        static object Create(XElement element, object component)
        {
            var created = Activator.CreateInstance(Resolve(element.Name));
            Fill(created, element, component);
            return created;
        }

        // clr-namespace:NS;assembly=A names type NS.Name; any other namespace is the stand-in's
        // System.Windows.Controls, else System.Windows.
        static Type Resolve(XName name)
        {
            var space = name.NamespaceName;
            string[] spaces = space.StartsWith("clr-namespace:")
                ? [space.Substring("clr-namespace:".Length).Split(';')[0]]
                : ["System.Windows.Controls", "System.Windows"];
            // An element name that matches no loaded type makes First throw
            // InvalidOperationException here, whereas Silverlight's reader reports a
            // XamlParseException.
            return (from s in spaces
                    from assembly in AppDomain.CurrentDomain.GetAssemblies()
                    select assembly.GetType(s + "." + name.LocalName)).First(found => found != null);
        }

        static object Convert(string text, Type type)
        {
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(Thickness))
            {
                var lengths = text.Split(',').Select(length => double.Parse(length, CultureInfo.InvariantCulture)).ToArray();
                return lengths.Length == 1 ? new Thickness(lengths[0]) : new Thickness(lengths[0], lengths[1], lengths[2], lengths[3]);
            }
            if (type == typeof(GridLength))
            {
                if (text == "Auto")
                    return GridLength.Auto;
                return text.EndsWith('*')
                    ? new GridLength(text == "*" ? 1 : double.Parse(text.TrimEnd('*'), CultureInfo.InvariantCulture), GridUnitType.Star)
                    : new GridLength(double.Parse(text, CultureInfo.InvariantCulture));
            }
            // Markup extensions such as {Binding} or {StaticResource} are not evaluated in this
            // stub, unlike Silverlight; the attribute text goes to ChangeType as it stands.
            return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
