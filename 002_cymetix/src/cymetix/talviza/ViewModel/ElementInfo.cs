/*
 * Holds one log entry with its kind, project, description and the time the object was created.
 * Image maps the kind to the matching shared icon.
 */
using System;
using System.Windows.Media;

namespace cymetix.talviza.ViewModel
{
    public class ElementInfo
    {
        /// <summary>
        /// DateTime.Now gives local time at construction, not the time the entry is displayed.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.Now;
        public virtual ElementKind ElementKind { get; set; }

        public virtual ImageSource Image
        {
            get
            {
                ImageSource source = null;
                // Any kind other than Error, Warning or Info has no case here, so Image returns
                // null for it.
                switch (this.ElementKind)
                {
                    case ElementKind.Error:
                        source = Images.Error;
                        break;
                    case ElementKind.Warning:
                        source = Images.Warning;
                        break;
                    case ElementKind.Info:
                        source = Images.Info;
                        break;
                }

                return source;
            }
        }

        public virtual string Project { get; set; }
        public virtual string Description { get; set; }
    }
}
