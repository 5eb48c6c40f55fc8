// Stands in for WCF Data Services, which no registry serves and Mono ships only as a shell:
// answers GET requests for the entity sets that InitializeService lets be read, in JSON.
namespace System.Data.Services
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Entity.Core;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web.Script.Serialization;

    public enum EntitySetRights
    {
        None = 0,
        AllRead = 3
    }

    public enum ServiceOperationRights
    {
        None = 0,
        AllRead = 3
    }

    public interface IDataServiceConfiguration
    {
        void SetEntitySetAccessRule(string name, EntitySetRights rights);

        void SetServiceOperationAccessRule(string name, ServiceOperationRights rights);
    }

    internal interface IRequestHandler
    {
        void ProcessRequest(HttpListenerContext context, string path, DataServiceHost host);
    }

    public class DataService<T> : IRequestHandler where T : ObjectContext, new()
    {
        void IRequestHandler.ProcessRequest(HttpListenerContext context, string path, DataServiceHost host)
        {
            context.Response.StatusCode = 403;
            // Only GET is handled here; WCF Data Services also serves inserts, updates and deletes
            // on sets whose access rules allow writes.
            if (context.Request.HttpMethod == "GET")
            {
                using (T source = new T())
                {
                    object result = Read(source, path, host);
                    context.Response.StatusCode = result == null ? 404 : 200;
                    // The body is bare JSON of a name list, an entity list or one property
                    // dictionary, not the OData Atom or JSON payload with metadata that WCF Data
                    // Services writes.
                    byte[] body = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(result));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
            }
            context.Response.Close();
        }

        // path: "", "Set", "Set(key)" or "Set(key)/Navigation".
        private static object Read(T source, string path, DataServiceHost host)
        {
            source.MetadataWorkspace.LoadFromAssembly(typeof(T).Assembly);
            EntityContainer container = source.MetadataWorkspace.GetEntityContainer(source.DefaultContainerName, DataSpace.CSpace);
            string[] readable = container.EntitySets.Select(set => set.Name).Where(host.CanRead).OrderBy(name => name).ToArray();
            Match match = Regex.Match(path, @"^(\w+)(?:\((\d+)\)(?:/(\w+))?)?$");
            string setName = match.Groups[1].Value;
            if (path == "" || !readable.Contains(setName))
            {
                return path == "" ? readable : null;
            }
            if (!match.Groups[2].Success)
            {
                return ((IEnumerable)typeof(T).GetProperty(setName).GetValue(source, null)).Cast<object>().Select(Scalars).ToList();
            }
            EntityType type = container.GetEntitySetByName(setName, false).ElementType;
            EdmMember key = type.KeyMembers[0];
            object keyValue = Convert.ChangeType(match.Groups[2].Value, ((PrimitiveType)key.TypeUsage.EdmType).ClrEquivalentType);
            object entity;
            if (!source.TryGetObjectByKey(new EntityKey(container.Name + "." + setName, key.Name, keyValue), out entity))
            {
                return null;
            }
            string navigation = match.Groups[3].Value;
            if (navigation != "")
            {
                if (!type.NavigationProperties.Contains(navigation))
                {
                    return null;
                }
                source.LoadProperty(entity, navigation);
                entity = entity.GetType().GetProperty(navigation).GetValue(entity, null);
            }
            return entity == null ? null : Scalars(entity);
        }

        private static Dictionary<string, object> Scalars(object entity)
        {
            return entity.GetType().GetProperties()
                .Where(property => property.IsDefined(typeof(EdmScalarPropertyAttribute), false))
                .ToDictionary(property => property.Name, property => property.GetValue(entity, null));
        }
    }

    public class DataServiceHost : IDataServiceConfiguration
    {
        private readonly Type serviceType;
        private readonly Uri baseAddress;
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, EntitySetRights> entitySetRules = new Dictionary<string, EntitySetRights>();

        public DataServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            this.serviceType = serviceType;
            this.baseAddress = baseAddresses[0];
            this.listener.Prefixes.Add(this.baseAddress.ToString());
            serviceType.GetMethod("InitializeService").Invoke(null, new object[] { this });
        }

        public void SetEntitySetAccessRule(string name, EntitySetRights rights)
        {
            this.entitySetRules[name] = rights;
        }

        public void SetServiceOperationAccessRule(string name, ServiceOperationRights rights)
        {
            // No service operations are served.
        }

        internal bool CanRead(string entitySet)
        {
            EntitySetRights rights;
            // Rights must equal AllRead exactly here, and the enum has only two members; in WCF
            // Data Services rights are flags, so a rule such as ReadSingle alone already allows
            // reading by key.
            return (this.entitySetRules.TryGetValue(entitySet, out rights) || this.entitySetRules.TryGetValue("*", out rights))
                && rights == EntitySetRights.AllRead;
        }

        public void Open()
        {
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context = this.listener.GetContext();
                string path = context.Request.Url.AbsolutePath.Substring(this.baseAddress.AbsolutePath.Length);
                ((IRequestHandler)Activator.CreateInstance(this.serviceType)).ProcessRequest(context, path, this);
            }
        }
    }
}
