/*
 * Holds one camera's settings as plain fields behind get/set properties, with no checks, so any
 * value assigned is stored as given. Only the streaming duration, the script name and the address
 * get defaults in the constructor. Every other field keeps its type's default until a caller sets
 * it.
 */
using System;
using System.Windows.Forms;

namespace RingManagerCore
{
    public class Camera {
        private Guid uniqueID;
        private string stringID;
        private string iPaddress;
        private DateTime installationDate;
        private string notes;
        private CameraState state;
        
        private string script;
        private bool continousStreamFlag;
        private int streamingDuration;
        private string ftpFolder;

        /// <summary>
        /// Sets defaults only for the streaming duration (60), the script file name and the
        /// address, so a freshly built camera can be used without setting them first.
        /// </summary>
        public Camera() {
            streamingDuration = 60;
            script = "WPPvideo.js";

            // The address string puts a port after the colon, so readers of IPaddress get host and
            // port in one value.
            iPaddress = "203.0.113.10:86";
        }

        public Guid UniqueID {
            get { return uniqueID; }
            set { uniqueID = value; }
        }
        public string FtpFolder {
            get { return ftpFolder; }
            set { ftpFolder = value; }
        }
        public string StringID {
            get { return stringID; }
            set { stringID = value; }
        }
        public string IPaddress {
            get { return iPaddress; }
            set { iPaddress = value; }
        }
        public DateTime InstallationDate {
            get { return installationDate; }
            set { installationDate = value; }
        }
        public string Notes {
            get { return notes; }
            set { notes = value; }
        }

        public CameraState State {
            get { return state; }
            set { state = value; }
        }

        public string Script {
            get { return script; }
            set { script = value; }
        }

        public bool ContinousStreamFlag {
            get { return continousStreamFlag; }
            set { continousStreamFlag = value; }
        }

        public int StreamingDuration {
            get { return streamingDuration; }
            set { streamingDuration = value; }
        }

        
    }
}
