namespace PELDEBEX.ServerCluster.AudioVisual.Phone
{
    /// <summary>
    /// Status of a call, as PhoneHeader.Status holds it.
    /// </summary>
    public enum PhoneStatus
    {
    }
}
