/*
 * Two enums naming playback states and the stages of a fade sequence.
 */
namespace SmartRecordClient
{
    public enum PlayState { Playing, Paused, Unloaded };
    public enum FadeState { InitialFadeIn, WaitPeriod, InitialFadeOut, StopAnimation };
}
