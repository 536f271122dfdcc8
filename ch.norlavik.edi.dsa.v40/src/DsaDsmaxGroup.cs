/*
 * Master group whose constructor passes an empty DsaMasterBase array to its base.
 */
namespace ch.norlavik.edi.dsa.v40
{
    public class DsaDsmaxGroup : DsaMasterGroup
    {
        public DsaDsmaxGroup() : base(new DsaMasterBase[] {}) {}
    }
}
