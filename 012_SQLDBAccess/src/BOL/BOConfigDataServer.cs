/*
 * Holds one data server's settings as settable properties, plus read-only properties that always
 * return fixed text: a caption, the ConfigDataServer table name, and the names of its key, name
 * and status columns.
 */
namespace SQLDBAccess.BOL
{
    public class BOConfigDataServer
    {
        #region Variables and Properties

        public string MasterCaption
        {
            get
            {
                return "DATA SERVER";
            }
        }

        public string MasterTableName
        {
            get
            {
                return "ConfigDataServer";
            }
        }

        /// <summary>
        /// Each returned column name is also a property on this class: KeyField matches
        /// ServerNumber, NameField matches ServerName, StatusField matches ServerStatus.
        /// </summary>
        public string KeyField
        {
            get
            {
                return "ServerNumber";
            }
        }

        public string NameField
        {
            get
            {
                return "ServerName";
            }
        }

        public string StatusField
        {
            get
            {
                return "ServerStatus";
            }
        }

        /// <summary>
        /// A plain flag with no behaviour attached here; whatever reads it decides its meaning.
        /// </summary>
        public bool EditMode
        {
            get;
            set;
        }

        public int ServerNumber
        {
            get;
            set;
        }

        public string ServerName
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as a byte, so status values range from 0 to 255.
        /// </summary>
        public byte ServerStatus
        {
            get;
            set;
        }

        public string ServerCode
        {
            get;
            set;
        }

        public string ServerRemarks
        {
            get;
            set;
        }

        public string ServerLocation
        {
            get;
            set;
        }

        public string DatabaseName
        {
            get;
            set;
        }

        public string DataUserName
        {
            get;
            set;
        }

        public string UserPassword
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        public BOConfigDataServer()
        {
        }

        #endregion
    }
}
