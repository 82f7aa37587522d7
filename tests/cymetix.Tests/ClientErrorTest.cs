/*
 * Points the generated REST client at a free local port and checks both failure modes of
 * ProjectsClosePost. With nothing listening, it throws ApiException with ErrorCode 0. With a
 * listener answering 500, the same exception carries that code and the body.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;
using Xunit;

namespace cymetix.Tests
{
    /// <summary>
    /// Every caller of the REST client catches ApiException: an HTTP error and no answer at all must
    /// both arrive as one.
    /// </summary>
    public class ClientErrorTest
    {
        /// <summary>
        /// Binding port 0 lets the OS choose a free port. The socket is stopped at once, so the
        /// first call finds no listener.
        /// </summary>
        static int freePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        [Fact]
        public void AnHttpErrorOrNoAnswerRaisesApiException()
        {
            int port = freePort();
            var api = new DefaultApi(new Configuration { BasePath = "http://localhost:" + port });

            Assert.Equal(0, Assert.Throws<ApiException>(() => api.ProjectsClosePost("p")).ErrorCode);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            var answer = Task.Run(() =>
            {
                var context = listener.GetContext();
                context.Response.StatusCode = 500;
                using (var body = new System.IO.StreamWriter(context.Response.OutputStream))
                {
                    body.Write("no such project: " + context.Request.Url.PathAndQuery);
                }
            });
            var error = Assert.Throws<ApiException>(() => api.ProjectsClosePost("p"));
            answer.Wait();
            listener.Stop();

            Assert.Equal(500, error.ErrorCode);
            // The body echoes the request path, so this also shows the client sends the project id
            // as the project_id query parameter.
            Assert.Equal("no such project: /projects/close?project_id=p", error.ErrorContent);
        }
    }
}
