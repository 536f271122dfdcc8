using System;
using System.Text;
using ch.norlavik.edi.etb.v40;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// Translation ETCOM traductor. Use this for commandes, streams or
    /// response handling.
    /// </summary>
    public class TraDirectTraductor : TraOLDirectTraductor
        {
        /// <summary>
        /// Creates a new traductor attached to the given port.
        /// </summary>
        /// <param name="port">The port to attach to</param>
        /// <param name="flags">Flags to pass in</param>
        /// <exception cref="TraException">on failure</exception>
        public TraDirectTraductor(EtbPort port, uint flags)
            : base(port, flags)
            {
            // The base constructor has already pinned the port's bus; the cast again needs an
            // EtbPortBase, and a null port throws NullReferenceException here.
            Tra.checkError(TraCIface.tra_create_direct_traductor_e(ref handle, ((EtbPortBase)port).getHandle(), flags));
            }

        /// <summary>
        /// Send a command string.
        /// </summary>
        /// <param name="buffer">Command buffer</param>
        /// <param name="key">Some key, if needed</param>
        /// <returns>whether an acknowledge is expected.</returns>
        /// <exception cref="TraException">on failure</exception>
        public Boolean sendCmd(string buffer, uint key)
            {
            Boolean reply = false;
            // reply tells whether the drive is expected to send back an acknowledge, which is then
            // fetched with receiveCmd.
            Tra.checkError(TraCIface.tra_send_direct_cmd_e(handle, buffer, key, ref reply));
            return reply;
            }

        /// <summary>
        /// Receive in a buffer.
        /// </summary>
        /// <param name="str">A string receiver</param>
        /// <param name="ack">Whether is it an acknowledge or not</param>
        /// <param name="err">Whether is it an error reply or not</param>
        /// <param name="req">Whether is it a generic (http, aio, ..) answer or not</param>
        /// <param name="wait">blocking</param>
        /// <returns>the related send key or zero for attended packets</returns>
        /// <exception cref="TraException">on failure</exception>
        public uint receiveCmd(StringBuilder str, out Boolean ack, out Boolean err, out Boolean req, Boolean wait)
            {
            uint key = 0;
            // The builder's own Capacity is passed as the size limit, so the caller decides how
            // much reply text fits; an oversized reply is reported by the native side.
            Tra.checkError(TraCIface.tra_receive_direct_cmd_e(handle, str, str.Capacity, out ack, out err, out req, ref key, wait));
            // A key of zero marks a packet that was not tied to a particular send.
            return key;
            }

        /// <summary>
        /// Download a whole set of regsiters
        /// </summary>
        /// <param name="amsk">An axis mask</param>
        /// <param name="reader">A line reader</param>
        /// <exception cref="TraException">on failure</exception>
        public void sendStream(ulong amsk, TraLineReader reader)
            {
            // The reader is pinned before the stream starts so the native side can call back into
            // it for each line without it being collected.
            int k = traPin.pin(reader, null);
            // The call returns only once streaming ends, so the reader is still in use during the
            // whole call.
            Tra.checkError(TraCIface.tra_etcom_send_direct_stream_e(handle, amsk, traPin.localTraLineReader, k));
            }

        ///<summary>
        /// Read the actual complete axis mask
        /// </summary>
        /// <returns>the mask</returns>
        /// <exception cref="TraException">on failure</exception>
        public ulong etcomGetAxisMask()
            {
            ulong mask = 0;
            Tra.checkError(TraCIface.tra_etcom_get_axis_mask_e(handle, ref mask));
            return mask;
            }

        ///<summary>
        /// Set a new complete axis mask
        /// </summary>
        /// <param name="amsk">the new mask</param>
        /// <exception cref="TraException">on failure</exception>
        public void etcomSetAxisMask(ulong amsk)
            {
            // This replaces the full axis mask; it does not affect the upload preference mask held
            // by the base class.
            Tra.checkError(TraCIface.tra_etcom_set_axis_mask_e(handle, amsk));
            }

        }
    }
