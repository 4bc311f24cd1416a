using System.Xml;

namespace Dazzle
{
    /// <summary>
    /// Writes an object's state into an XML diagnostics dump.
    /// </summary>
    public interface IDbDump
    {
        void DbDumpSelf(XmlElement self, string options);
        void DbDumpChild(XmlElement parent, string options);
    }
}
