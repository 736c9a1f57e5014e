using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Inventory.UIL
{
    /// <summary>
    /// Lets a PropertyGrid show a settings object with only its own properties and the named base
    /// ones (no master plumbing such as key fields or edit flags); edits go to the object itself.
    /// </summary>
    internal class PropertyView : TypeDescriptionProvider
    {
        string[] strNames;

        PropertyView(object objSettings, string[] strBaseNames)
            : base(TypeDescriptor.GetProvider(objSettings))
        {
            strNames = objSettings.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanWrite).Select(p => p.Name).Concat(strBaseNames).ToArray();
        }

        /// <summary>
        /// Narrows what TypeDescriptor lists for objSettings and hands it back for SelectedObject.
        /// </summary>
        public static object Show(object objSettings, string[] strHidden, params string[] strBaseNames)
        {
            PropertyView pvwView = new PropertyView(objSettings, strBaseNames);
            pvwView.strNames = pvwView.strNames.Except(strHidden).ToArray();
            TypeDescriptor.AddProvider(pvwView, objSettings);
            return objSettings;
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            return new FilteredDescriptor(base.GetTypeDescriptor(objectType, instance), strNames);
        }

        class FilteredDescriptor : CustomTypeDescriptor
        {
            readonly string[] strShown;

            public FilteredDescriptor(ICustomTypeDescriptor ctdParent, string[] strNames)
                : base(ctdParent)
            {
                strShown = strNames;
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                    .Where(p => strShown.Contains(p.Name)).ToArray());
            }
        }
    }
}
