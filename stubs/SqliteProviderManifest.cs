// Stand-in for the EF6 provider of the shop's SQL Server: the store types of the shop's SQLite
// database for the model's int, string and double properties.
using System.Data.Entity.Core;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace DRARORIA.Stubs
{
    sealed class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "SQLite3";

        const string Xml =
            "<ProviderManifest Namespace='SQLite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>" +
            "<Type Name='integer' PrimitiveTypeKind='Int32' />" +
            "<Type Name='real' PrimitiveTypeKind='Double' />" +
            "<Type Name='text' PrimitiveTypeKind='String'><FacetDescriptions>" +
            "<MaxLength Minimum='1' Maximum='2147483647' DefaultValue='2147483647' Constant='false' />" +
            "<Unicode DefaultValue='true' Constant='true' /><FixedLength DefaultValue='false' Constant='true' />" +
            "</FacetDescriptions></Type></Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        /// <summary>
        /// Only Int32, Double and String get a store type in this stub; any other kind throws,
        /// while the SQL Server provider maps the other primitive kinds too.
        /// </summary>
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            string name = kind == PrimitiveTypeKind.Int32 ? "integer" : kind == PrimitiveTypeKind.Double ? "real" :
                kind == PrimitiveTypeKind.String ? "text" : null;
            if (name == null)
                throw new ProviderIncompatibleException("SQLite stand-in: no store type for " + kind);
            return Usage(StoreTypeNameToStorePrimitiveType[name]);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return Usage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        static TypeUsage Usage(PrimitiveType type)
        {
            return type.PrimitiveTypeKind == PrimitiveTypeKind.String
                ? TypeUsage.CreateStringTypeUsage(type, true, false)
                : TypeUsage.CreateDefaultTypeUsage(type);
        }

        /// <summary>
        /// Every information type throws in this stub, whereas the SQL Server provider returns
        /// store schema XML for the kinds it knows.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new ProviderIncompatibleException("SQLite stand-in: no " + informationType);
        }
    }
}
