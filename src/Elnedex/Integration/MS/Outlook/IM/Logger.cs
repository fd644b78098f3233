/*
 * Builds one line per call from a fixed "TH:" prefix, the subclass Tag, a per-instance id, the
 * message and any arguments. It sends the line both to the debug output and to one shared file in
 * the temp folder. Host and Self derive from it and override Tag.
 */
using System.Text;
using System.Diagnostics;
using System.IO;

namespace Elnedex.Integration.MS.Outlook.IM
{
    public class Logger
    {
        private StringBuilder _Text = new StringBuilder( 200 );
        private string _Id = string.Empty;
        private string _Tag = string.Empty;

        protected string Id
        {
            get
            {
                // The id is the hash code as eight hex digits, computed once; for example, hash
                // 1234 gives "[000004D2]".
                if( string.IsNullOrEmpty( _Id ) ) _Id = GetHashCode().ToString( "X8");
                return "[" + _Id + "]";
            }
        }

        protected virtual string Tag => _Tag;

        protected internal void Log( string msg )
        {
            // The null array makes the overload below skip the " : " separator entirely.
            Log( msg , ( object [] )null );
        }

        protected internal void Log( string msg , params object [] args )
        {
            // The builder is reused by each instance and cleared before every line.
            _Text.Length = 0;
            _Text.Append( "TH:" );
            _Text.Append( Tag );
            _Text.Append( " - " );
            _Text.Append( Id );
            _Text.Append( " - " );
            _Text.Append( msg );

            if( args != null )
            {
                _Text.Append( " : " );
                foreach( object arg in args )
                {
                    _Text.Append( ( arg == null ? "null" : arg.ToString() ) + "|" );
                }
            }

            Debug.WriteLine( _Text.ToString() );

            LogToFile( _Text.ToString() );
        }

        /// <summary>
        /// True until the first write in this process, which opens the file without append and so
        /// truncates the previous run's log.
        /// </summary>
        private static bool _Reset = true;
        private static object _Lock = new object();

        internal static string LogPath
        {
            get
            {
                if( string.IsNullOrEmpty( _LogPath ) )
                {
                    _LogPath = Path.Combine( Path.GetTempPath() , "elnedex-outlook-im.log" );
                }

                return _LogPath;
            }
        }

        private static string _LogPath;

        private void LogToFile( string msg )
        {
            // The static lock serializes writes to the file from every Logger instance.
            lock( _Lock )
            {
                using( StreamWriter writer = new StreamWriter( LogPath , !_Reset ) )
                {
                    writer.WriteLine( msg );
                }
                _Reset = false;
            }
        }
    }
}
