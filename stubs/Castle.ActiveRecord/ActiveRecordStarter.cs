// A small replacement for Castle ActiveRecord 1.0's start-up: reads the settings (in place or from an XML
// file), writes an NHibernate 5 mapping (hbm XML) for every registered class from its attributes, and builds
// the session factory. NHibernate 1.2 setting names ("hibernate." prefix, NHibernate.Driver.SQLiteDriver) are
// translated to their NHibernate 5 forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using NHibernate;
using NHibernate.Type;
using Castle.ActiveRecord.Framework;

namespace Castle.ActiveRecord.Framework
{
    /// <summary>
    /// Here the settings come back as an IDictionary and this is the only member, unlike Castle
    /// ActiveRecord's IConfigurationSource, which returns an IConfiguration and also names the
    /// thread-scope, session-factory-holder and naming-strategy implementations.
    /// </summary>
    public interface IConfigurationSource
    {
        /// <summary>The NHibernate settings that apply to the given type.</summary>
        IDictionary GetConfiguration(Type type);
    }
}

namespace Castle.ActiveRecord.Framework.Config
{
    public class InPlaceConfigurationSource : IConfigurationSource
    {
        private readonly Hashtable types = new Hashtable();

        public void Add(Type type, IDictionary properties) { types[type] = properties; }

        public IDictionary GetConfiguration(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (types.ContainsKey(t)) return (IDictionary)types[t];
            return null;
        }
    }

    /// <summary>Reads &lt;activerecord&gt;&lt;config&gt;&lt;add key="..." value="..."/&gt; settings from a file.</summary>
    public class XmlConfigurationSource : InPlaceConfigurationSource
    {
        /// <summary>
        /// Every config element's add entries are merged under ActiveRecordBase and any type
        /// attribute is ignored, whereas Castle ActiveRecord reads a type attribute on config to
        /// keep separate settings per base class.
        /// </summary>
        public XmlConfigurationSource(string xmlFileName)
        {
            Hashtable properties = new Hashtable();
            foreach (XElement add in XDocument.Load(xmlFileName).Descendants("config").Elements("add"))
                properties[(string)add.Attribute("key")] = (string)add.Attribute("value");
            Add(typeof(ActiveRecordBase), properties);
        }
    }
}

namespace Castle.ActiveRecord
{
    public static class ActiveRecordStarter
    {
        private static IDictionary settings;
        private static readonly List<Type> types = new List<Type>();
        private static readonly Dictionary<Type, string> keyProperty = new Dictionary<Type, string>();
        private static ISessionFactory factory;

        public static void Initialize(IConfigurationSource source, params Type[] types)
        {
            settings = source.GetConfiguration(typeof(ActiveRecordBase));
            if (settings == null) throw new ActiveRecordException("No configuration for ActiveRecordBase");
            ActiveRecordStarter.types.Clear();
            ActiveRecordStarter.types.AddRange(types);
            Build();
        }

        /// <summary>Adds one more mapped class after the start.</summary>
        public static void RegisterType(Type type)
        {
            if (settings == null) throw new ActiveRecordException("ActiveRecordStarter.Initialize was not called");
            if (types.Contains(type)) return;
            types.Add(type);
            Build();
        }

        internal static ISession OpenSession()
        {
            if (factory == null) throw new ActiveRecordException("ActiveRecordStarter.Initialize was not called");
            return factory.OpenSession();
        }

        private static void Build()
        {
            NHibernate.Cfg.Configuration cfg = new NHibernate.Cfg.Configuration();
            Dictionary<string, string> props = new Dictionary<string, string>();
            props["hbm2ddl.keywords"] = "none";
            foreach (DictionaryEntry e in settings)
            {
                string key = e.Key.ToString(), value = e.Value == null ? null : e.Value.ToString();
                if (key.StartsWith("hibernate.")) key = key.Substring("hibernate.".Length);
                if (key == "connection.driver_class" && value == "NHibernate.Driver.SQLiteDriver")
                    value = typeof(Framework.Config.MonoSqliteDriver).AssemblyQualifiedName;
                if (key == "connection.connection_string" && Path.DirectorySeparatorChar == '/')
                    value = value.Replace('\\', '/');
                props[key] = value;
            }
            cfg.SetProperties(props);
            cfg.SetInterceptor(new DeleteHookInterceptor());
            // SQLite functions the product's HQL calls; registered so that they render right inside || too.
            cfg.AddSqlFunction("substr", new NHibernate.Dialect.Function.StandardSQLFunction("substr", NHibernateUtil.String));
            cfg.AddSqlFunction("strftime", new NHibernate.Dialect.Function.StandardSQLFunction("strftime", NHibernateUtil.String));
            keyProperty.Clear();
            foreach (Type t in types) cfg.AddXmlString(Mapping(t));
            ISessionFactory old = factory;
            factory = cfg.BuildSessionFactory();
            if (old != null) old.Dispose();
        }

        private static T Attr<T>(MemberInfo m) where T : Attribute { return (T)Attribute.GetCustomAttribute(m, typeof(T), false); }

        private static string Name(Type t) { return t.FullName + ", " + t.Assembly.GetName().Name; }

        /// <summary>The hbm XML of one class: not lazy; keys SQLite can't make by sequence are native, a custom
        /// key (set by the caller) is assigned; Nullables properties are nullable through their user types.</summary>
        private static string Mapping(Type t)
        {
            ActiveRecordAttribute ar = Attr<ActiveRecordAttribute>(t);
            if (ar == null) throw new ActiveRecordException("Type " + t.FullName + " has no [ActiveRecord] attribute");
            XNamespace ns = "urn:nhibernate-mapping-2.2";
            XElement cls = new XElement(ns + "class", new XAttribute("name", Name(t)), new XAttribute("table", ar.Table), new XAttribute("lazy", "false"));
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PrimaryKeyAttribute pk = Attr<PrimaryKeyAttribute>(p);
                if (pk == null) continue;
                bool assigned = pk.Generator == PrimaryKeyType.Assigned || pk.Generator == PrimaryKeyType.Custom;
                cls.AddFirst(new XElement(ns + "id", new XAttribute("name", p.Name), new XAttribute("column", pk.Column),
                    new XElement(ns + "generator", new XAttribute("class", assigned ? "assigned" : "native"))));
                keyProperty[t] = p.Name;
            }
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyAttribute prop = Attr<PropertyAttribute>(p);
                // A BelongsTo property is mapped with not-found="ignore", so a column pointing to
                // a missing row loads as null, where NHibernate's default not-found="exception"
                // would throw.
                BelongsToAttribute bt = Attr<BelongsToAttribute>(p);
                if (prop != null)
                {
                    XElement x = new XElement(ns + "property", new XAttribute("name", p.Name), new XAttribute("column", prop.Column));
                    string userType = p.PropertyType == typeof(Nullables.NullableDateTime) ? typeof(Nullables.NHibernate.NullableDateTimeType).AssemblyQualifiedName
                        : p.PropertyType == typeof(Nullables.NullableInt32) ? typeof(Nullables.NHibernate.NullableInt32Type).AssemblyQualifiedName : null;
                    if (userType != null) x.Add(new XAttribute("type", userType));
                    else if (prop.NotNull) x.Add(new XAttribute("not-null", "true"));
                    if (prop.Length > 0) x.Add(new XAttribute("length", prop.Length));
                    if (prop.Unique) x.Add(new XAttribute("unique", "true"));
                    cls.Add(x);
                }
                else if (bt != null)
                    cls.Add(new XElement(ns + "many-to-one", new XAttribute("name", p.Name), new XAttribute("column", bt.Column),
                        new XAttribute("class", Name(p.PropertyType)), new XAttribute("insert", bt.Insert ? "true" : "false"),
                        new XAttribute("update", bt.Update ? "true" : "false"), new XAttribute("lazy", "false"), new XAttribute("not-found", "ignore")));
            }
            return new XElement(ns + "hibernate-mapping", new XAttribute("default-lazy", "false"), cls).ToString();
        }

        /// <summary>Calls the entity's BeforeDelete with its values by property name, the key included.</summary>
        private class DeleteHookInterceptor : EmptyInterceptor
        {
            public override void OnDelete(object entity, object id, object[] state, string[] propertyNames, IType[] types)
            {
                ActiveRecordBase ar = entity as ActiveRecordBase;
                if (ar == null) return;
                Hashtable adapter = new Hashtable();
                for (int i = 0; i < propertyNames.Length; i++) adapter[propertyNames[i]] = state[i];
                string key;
                if (keyProperty.TryGetValue(entity.GetType(), out key)) adapter[key] = id;
                ar.BeforeDelete(adapter);
            }
        }
    }
}
