// Stand-in for the caller-ID ActiveX control (MULTICID, imported as AxMULTICIDLib), a device
// that cannot be had here: the control FrmOrder holds as axMulticid1 and its CidMsgRx event,
// with just the members the program uses. No device is attached, so it raises no event.
using System.Windows.Forms;

namespace AxMULTICIDLib
{
    /// <summary>The CidMsgRx event's arguments: cidMsg is the device's message (4-character prefix + number).</summary>
    public class _DMulticidEvents_CidMsgRxEvent
    {
        public object cidMsg;
    }

    public delegate void _DMulticidEvents_CidMsgRxEventHandler(object sender, _DMulticidEvents_CidMsgRxEvent e);

    /// <summary>The caller-ID control; CidMsgRx fires when a call comes in.</summary>
    public class AxMulticid : Control
    {
        public event _DMulticidEvents_CidMsgRxEventHandler CidMsgRx;
    }
}
