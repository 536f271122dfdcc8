using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// Translation ETCOM traductor - Open loop. Use this for commandes, streams or
    /// response handling.
    /// </summary>
    public class TraOLDirectTraductor : TraAbstractTraductor
        {
        /// <summary>
        /// Creates a new traductor attached to no port.
        /// </summary>
        /// <param name="prod">The product code of the drive</param>
        /// <param name="ver">The version code of the drive</param>
        /// <param name="xProd">The product code of the ext card, if any</param>
        /// <param name="xVer">The version code of the ext card, if any</param>
        /// <param name="flags">Flags to pass in</param>
        /// <exception cref="TraException">on failure</exception>
        public TraOLDirectTraductor(int prod, uint ver, int xProd, uint xVer, uint flags)
            : base(null, flags)
            {
            // The base was built with a null port, so no bus is pinned; the handle comes only from
            // these product and version codes.
            Tra.checkError(TraCIface.tra_create_direct_traductor_o(ref handle, prod, ver, xProd, xVer, flags));
            }

        /// <summary>
        /// Creates a new traductor attached to no port.
        /// <para>
        /// This constructor also tells the pre-emptive translation to consider at most two drives
        /// products when translating information the other way round.
        /// </para>
        /// </summary>
        /// <param name="prod">The product code of the axis <b>1</b> drive</param>
        /// <param name="ver">The version code of the axis <b>1</b> drive</param>
        /// <param name="xProd">The product code of the axis <b>1</b> ext card, if any</param>
        /// <param name="xVer">The version code of the ext card axis <b>1</b>, if any</param>
        /// <param name="prod2">The product code of the axis <b>i</b> drive</param>
        /// <param name="ver2">The version code of the axis <b>i</b> drive</param>
        /// <param name="xProd2">The product code of the axis <b>i</b> ext card, if any</param>
        /// <param name="xVer2">The version code of the axis <b>i</b> ext card, if any</param>
        /// <param name="flags">Flags to pass in</param>
        /// <exception cref="TraException">on failure</exception>
        public TraOLDirectTraductor(int prod, uint ver, int xProd, uint xVer, int prod2, uint ver2, int xProd2, uint xVer2, uint flags)
            : base(null, flags)
            {
            // The first set of codes describes axis 1 and the second the other axes; at most two
            // drive products are considered.
            Tra.checkError(TraCIface.tra_create_direct_traductor_o2(ref handle, prod, ver, xProd, xVer, prod2, ver2, xProd2, xVer2, flags));
            }

        /// <summary>
        /// Creates a new traductor attached to the given port. This constructor
        /// is meant at creating OnLine traductors i.e., throug the use of sendCmd()
        /// in which case the matching EtbPort must result from some EtbOLPort.
        /// </summary>
        /// <param name="port">The port to attach to</param>
        /// <param name="flags">Flags to pass in</param>
        /// <exception cref="TraException">on failure</exception>
        public TraOLDirectTraductor(EtbPort port, uint flags)
            : base(port, flags)
            {
            }
        }
    }
