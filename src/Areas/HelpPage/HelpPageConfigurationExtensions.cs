/*
 * Keeps per-media-type help samples in one dictionary stored in the configuration's Properties, so
 * setting a sample and later reading the samples share that same instance.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

namespace WebApplication2.Areas.HelpPage
{
    public static class HelpPageConfigurationExtensions
    {
        /// <summary>
        /// Sets the sample for all actions with the specified media type.
        /// </summary>
        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            config.GetSamples()[mediaType] = sample;
        }

        public static Dictionary<MediaTypeHeaderValue, object> GetSamples(this HttpConfiguration config)
        {
            // GetOrAdd creates the dictionary on the first call, and setting the same media type
            // twice replaces the earlier sample.
            return (Dictionary<MediaTypeHeaderValue, object>)config.Properties.GetOrAdd("HelpPage.Samples", key => new Dictionary<MediaTypeHeaderValue, object>());
        }
    }
}
