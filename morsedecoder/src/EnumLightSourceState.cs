/*
 * Two states of the watched light: bright enough (On) or not.
 */
namespace morsedecoder
{
    public enum EnumLightSourceState
    {
        On,
        Off
    }
}
