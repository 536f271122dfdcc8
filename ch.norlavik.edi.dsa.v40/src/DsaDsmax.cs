/*
 * Master type whose constructor only forwards to DsaMaster's default constructor.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public class DsaDsmax : DsaMaster
    {
        public DsaDsmax() : base() {}
    }
}
