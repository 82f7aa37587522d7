/*
 * Pairs a read command's text, fixed at construction, with the connection info and executer kept
 * by the base.
 */
using System.Data.Common;

namespace cymetix.Data
{
    class Reader : DbCommonRW
    {
        public Reader(ConnectionInfo connectionInfo, ICmdExecuter executer, string cmd) : base(connectionInfo, executer)
        {
            Cmd = cmd;
        }

        public string Cmd { get; }
    }
}
