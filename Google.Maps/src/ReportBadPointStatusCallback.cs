/*
 * Declares a callback that receives one PlayableLocationsService.ReportBadPointStatus value.
 */
namespace Google.Maps
{
    public delegate void ReportBadPointStatusCallback(PlayableLocationsService.ReportBadPointStatus status);
}
