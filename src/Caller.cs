using System;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    /// <summary>
    /// The calling party of a call or voicemail. Serializable, as PhoneHeader and VoicemailHeader
    /// copy it when they clone themselves.
    /// </summary>
    [Serializable]
    public class Caller
    {
    }
}
