/*
 * Immutable record of one logging block's name, UUID string and disconnected flag, readable only
 * inside this assembly; MultimediaWindowConfig hands lists of these to the native configuration.
 */
namespace Vector.CANoe.Multimedia
{
    public class LoggingBlockData
    {
        private string mName;
        private string mUUID;
        private bool mDisconnected;

        public LoggingBlockData(string name, string uuidStr, bool disconnected)
        {
            mName = name;
            mUUID = uuidStr;
            mDisconnected = disconnected;
        }

        internal string Name { get { return mName; } }

        internal string UUID { get { return mUUID; } }

        internal bool Disconnected { get { return mDisconnected; } }
    }
}
