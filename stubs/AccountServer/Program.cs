// Stand-in for the product's sign-in, membership and version server: an HttpListener on 127.0.0.1 that signs in
// any non-empty account as an unpaid (free, gid "1") member. Not the real server.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace AccountServer
{
    class Program
    {
        static void Main()
        {
            string port = ConfigurationManager.AppSettings["port"];
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("AccountServer listening on 127.0.0.1:" + port);
            int nextId = 1;
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var form = HttpUtility.ParseQueryString(body);
                string path = context.Request.Url.AbsolutePath;
                string answer;
                switch (path)
                {
                    case "/login/email":
                    case "/login/wx":
                        string user = form["username"];
                        bool ok = !string.IsNullOrEmpty(user) && (path == "/login/wx" || !string.IsNullOrEmpty(form["pwd"]));
                        int id = ok ? nextId++ : 0;
                        answer = ok
                            ? "{\"code\":1,\"data\":{\"id\":" + id + ",\"nickname\":\"User" + id + "\",\"headpic\":\"\",\"gid\":\"1\",\"gname\":\"免费会员\",\"hy_time\":\"\"}}"
                            : "{\"code\":0}";
                        break;
                    case "/member/expire":
                        answer = "{\"code\":1}";
                        break;
                    case "/version":
                        answer = "{\"code\":1,\"data\":{\"Version\":\"" + ConfigurationManager.AppSettings["Version"] + "\",\"old\":1}}";
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        answer = "{\"code\":0}";
                        break;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
