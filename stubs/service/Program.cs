// Stand-in for the program's local REST service, which is not in this repository. It serves only
// what the worker calls: POST /share_error, whose JSON body (an ErrorInfo) it writes to its output
// as one line per report. Usage: dotnet service.dll [port], the port being 8081 by default.
using System;
using System.IO;
using System.Net;

namespace cymetix.Service
{
    class Program
    {
        static void Main(string[] args)
        {
            string prefix = "http://localhost:" + (args.Length > 0 ? args[0] : "8081") + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/share_error")
                {
                    using (var body = new StreamReader(context.Request.InputStream))
                    {
                        Console.WriteLine(body.ReadToEnd());
                    }
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
