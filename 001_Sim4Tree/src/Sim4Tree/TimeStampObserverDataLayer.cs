/*
 * Reads and writes single values in TimeStampObserver.xml in the application directory. Each value
 * is found with GetElementById, which only matches ID attributes declared in the file's DTD, and
 * the file is reloaded on every call.
 */
namespace Sim4Tree
{
    using System.Xml;
    using Util_Library;

    internal class TimeStampObserverDataLayer
    {
        private static string file = Util.ApplicationDirectory() + "TimeStampObserver.xml";

        public static string GetStringValue(string key, string defaultValue)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                document.Load(file);

                XmlElement element = document.GetElementById(key);
                if (element == null)
                {
                    return defaultValue;
                }
                return element.InnerText;
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Throws if the file cannot be loaded. A missing element is never created.
        /// </summary>
        public static void SetStringValue(string key, string stringValue)
        {
            XmlDocument document = new XmlDocument();
            document.Load(file);

            XmlElement element = document.GetElementById(key);
            if (element == null)
            {
                return;
            }
            element.InnerText = stringValue;
            document.Save(file);
        }
    }
}
