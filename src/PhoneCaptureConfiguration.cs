/*
 * ObjectBase-derived item holding three DateTime values, each tagged with a Field attribute name;
 * this class only stores them.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.AudioVisual
{
    [Serializable]
    [Item("PhoneCaptureConfiguration")]
    public class PhoneCaptureConfiguration : ObjectBase<PhoneCaptureConfiguration>
    {
        [Field("CVphoneLastSyncTime")]
        public DateTime PhoneLastSyncTime { get; set; }

        [Field("CVrecordingLastSyncTime")]
        public DateTime RecordingLastSynctTime { get; set; }

        [Field("CVvoicemailLastSyncTime")]
        public DateTime VoicemailLastSyncTime { get; set; }
    }
}
