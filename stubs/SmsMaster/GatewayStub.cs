// STAND-IN for the SMS gateway's SOAP 1.1 web service (ServicoSmsMaster.asmx), not the real service.
// It answers what the client in src/Web References/SmsMaster/Reference.cs sends (document/literal,
// wrapped, namespace http://tempuri.org/). Each operation is a plain method below with the client's
// parameters; the wrapped bodies are (de)serialized with XmlReflectionImporter.ImportMembersMapping.
// Data folder: contas.txt (login;password;revendedorID;url), gmail.txt (email;name;number),
// mensagens.txt (recorded messages, tab-separated), update/SmsWin.exe (optional program update).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SmsMasterStub
{
    [XmlType(Namespace = GatewayStub.Ns)]
    public class ListaSaldoSMS { public string Contrato; public int Saldo; public DateTime Validade; }

    [XmlType(Namespace = GatewayStub.Ns)]
    public class CriterioPesquisaDetalheSMS { public DateTime DataInicio; public DateTime DataFim; }

    [XmlType(Namespace = GatewayStub.Ns)]
    public class ListaDetalheSMS { public string MsgClienteID; public string NrTelefone; public DateTime DataEnvio; public string Status; }

    [XmlType(Namespace = GatewayStub.Ns)]
    public class ListaEnvioSMS { public string MsgClienteID; public string NrTelefone; public int Retorno; }

    public class GatewayStub
    {
        public const string Ns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly string[] Operations = { "VerificaSaldo", "ObterDetalheSMS", "AlterarPassword", "ValidarCliente",
            "ValidarCliente_BuscaRevendedor", "EnviaSMSLista", "EnviaSMS", "BuscaVersaoSmsWin", "BuscaSmsWin", "BuscaContactosGmail" };

        class Op { public MethodInfo Method; public XmlSerializer Request, Response; }
        class Pack { public string Contrato; public int Saldo; public DateTime Validade; }

        readonly string dataFolder;
        readonly object sync = new object();
        readonly Dictionary<string, Op> ops = new Dictionary<string, Op>();
        readonly Dictionary<string, List<Pack>> packs = new Dictionary<string, List<Pack>>(); // memory only
        HttpListener listener;
        Thread thread;
        string headerLogin, headerPassword; // SOAP header of the request being handled (under lock)

        public GatewayStub(string dataFolder)
        {
            this.dataFolder = dataFolder;
            Directory.CreateDirectory(dataFolder);
            var importer = new XmlReflectionImporter();
            var mappings = new List<XmlMembersMapping>();
            foreach (string name in Operations)
            {
                MethodInfo m = GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
                var ins = new List<XmlReflectionMember>();
                var outs = new List<XmlReflectionMember> { new XmlReflectionMember { MemberName = name + "Result", MemberType = m.ReturnType, XmlAttributes = new XmlAttributes(m.ReturnParameter) } };
                foreach (ParameterInfo p in m.GetParameters())
                    (p.IsOut ? outs : ins).Add(new XmlReflectionMember { MemberName = p.Name, MemberType = p.IsOut ? p.ParameterType.GetElementType() : p.ParameterType, XmlAttributes = new XmlAttributes(p) });
                mappings.Add(importer.ImportMembersMapping(name, Ns, ins.ToArray(), true));
                mappings.Add(importer.ImportMembersMapping(name + "Response", Ns, outs.ToArray(), true));
                mappings[mappings.Count - 2].SetKey(name + ":Request"); // distinct keys, as ASP.NET sets them
                mappings[mappings.Count - 1].SetKey(name + ":Response");
                ops[name] = new Op { Method = m };
            }
            XmlSerializer[] serializers = XmlSerializer.FromMappings(mappings.ToArray());
            for (int i = 0; i < Operations.Length; i++)
            {
                ops[Operations[i]].Request = serializers[2 * i];
                ops[Operations[i]].Response = serializers[2 * i + 1];
            }
        }

        // ---- public API for tests ----

        public void Start(string prefix)
        {
            var host = new Uri(prefix).Host;
            if (host != "127.0.0.1") throw new ArgumentException("the stand-in listens on 127.0.0.1 only", "prefix");
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "SmsMasterStub" };
            thread.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
            thread.Join(5000);
            listener = null;
        }

        // BILLING: packs are prepaid SMS credit, so the stand-in answers unpaid. No account has a pack at
        // start; packs live in memory only, and this method, called by a test in its own process, is the
        // ONLY way to add one. No SOAP operation, data file, flag, setting or start argument adds credit.
        public void AdicionarPack(string login, string contrato, int saldo, DateTime validade)
        {
            lock (sync)
            {
                if (!packs.ContainsKey(login)) packs[login] = new List<Pack>();
                packs[login].Add(new Pack { Contrato = contrato, Saldo = saldo, Validade = validade });
            }
        }

        // ---- HTTP / SOAP plumbing ----

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; } // listener stopped
                try { lock (sync) Handle(ctx); }
                catch (Exception ex) { Write(ctx, 500, Fault("soap:Server", ex.Message)); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"', ' ');
            string name = action.StartsWith(Ns) ? action.Substring(Ns.Length) : null;
            Op op;
            if (name == null || !ops.TryGetValue(name, out op))
            {
                Write(ctx, 500, Fault("soap:Client", "SOAPAction desconhecida: " + action));
                return;
            }
            XDocument env;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) env = XDocument.Load(reader);
            XNamespace s = SoapNs, t = Ns;
            XElement header = env.Root.Element(s + "Header")?.Element(t + "ValidacaoSoapHeader");
            headerLogin = (string)header?.Element(t + "Login");
            headerPassword = (string)header?.Element(t + "Password");
            XElement body = env.Root.Element(s + "Body").Elements().First();

            object[] ins;
            using (XmlReader r = body.CreateReader()) ins = (object[])op.Request.Deserialize(r);
            ParameterInfo[] ps = op.Method.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0, k = 0; i < ps.Length; i++) if (!ps[i].IsOut) args[i] = ins[k++];
            var outs = new List<object> { InvokeOp(op.Method, args) };
            for (int i = 0; i < ps.Length; i++) if (ps[i].IsOut) outs.Add(args[i]);

            var sw = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                op.Response.Serialize(w, outs.ToArray());
                w.WriteEndElement();
                w.WriteEndElement();
            }
            Write(ctx, 200, sw.ToString());
        }

        object InvokeOp(MethodInfo m, object[] args)
        {
            try { return m.Invoke(this, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        static string Fault(string code, string text)
        {
            return "<soap:Envelope xmlns:soap=\"" + SoapNs + "\"><soap:Body><soap:Fault><faultcode>" + code +
                   "</faultcode><faultstring>" + System.Security.SecurityElement.Escape(text) +
                   "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
        }

        static void Write(HttpListenerContext ctx, int status, string xml)
        {
            try
            {
                byte[] bytes = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xml);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { } // client went away
        }

        // ---- stored data ----

        string PathOf(string file) { return Path.Combine(dataFolder, file); }

        IEnumerable<string[]> ReadLines(string file, char sep)
        {
            if (!File.Exists(PathOf(file))) return new string[0][];
            return File.ReadAllLines(PathOf(file), Encoding.UTF8).Where(l => l.Trim().Length > 0).Select(l => l.Split(sep));
        }

        // The account named by the SOAP header, when Login and Password match a line of contas.txt; else null.
        string[] Account()
        {
            return ReadLines("contas.txt", ';').FirstOrDefault(a => a.Length >= 4 && a[0] != "" && a[0] == headerLogin && a[1] == headerPassword);
        }

        List<Pack> PacksOf(string login)
        {
            List<Pack> list;
            return packs.TryGetValue(login, out list) ? list : new List<Pack>();
        }

        static string Clean(string s) { return (s ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' '); }

        // ---- operations (same parameters as the client's) ----

        int ValidarCliente()
        {
            return Account() != null ? 1 : 2;
        }

        int ValidarCliente_BuscaRevendedor(out DataSet dsRevendedor)
        {
            dsRevendedor = null;
            string[] a = Account();
            if (a == null) return 2;
            var table = new DataTable("Revendedor");
            table.Columns.Add("RevendedorID");
            table.Columns.Add("URL");
            table.Rows.Add(a[2], a[3]);
            dsRevendedor = new DataSet("Revendedores");
            dsRevendedor.Tables.Add(table);
            return 1;
        }

        // Lists are answered empty (not null) on 2/3 so that ServiceSms's AddRange keeps working.
        int VerificaSaldo(out ListaSaldoSMS[] listaSaldoSMS)
        {
            listaSaldoSMS = new ListaSaldoSMS[0];
            string[] a = Account();
            if (a == null) return 2;
            listaSaldoSMS = PacksOf(a[0]).Select(p => new ListaSaldoSMS { Contrato = p.Contrato, Saldo = p.Saldo, Validade = p.Validade }).ToArray();
            return listaSaldoSMS.Length > 0 ? 1 : 3;
        }

        int EnviaSMS(string msgClienteID, string nrTelefone, string mensagem, int nivelPrioridade, DateTime dataParaEnvio)
        {
            return Send(Account(), msgClienteID, nrTelefone, mensagem, nivelPrioridade, dataParaEnvio);
        }

        // As in the client, the result array is not wrapped: one <EnviaSMSListaResult> element per item.
        [return: XmlElement("EnviaSMSListaResult")]
        ListaEnvioSMS[] EnviaSMSLista(ListaEnvioSMS[] listaEnvioSMS, string mensagem, int nivelPrioridade, DateTime dataParaEnvio)
        {
            string[] a = Account();
            foreach (ListaEnvioSMS item in listaEnvioSMS ?? new ListaEnvioSMS[0])
                item.Retorno = Send(a, item.MsgClienteID, item.NrTelefone, mensagem, nivelPrioridade, dataParaEnvio);
            return listaEnvioSMS;
        }

        int Send(string[] account, string msgClienteID, string nrTelefone, string mensagem, int prioridade, DateTime dataParaEnvio)
        {
            if (account == null) return 2;
            string nr = (nrTelefone ?? "").Trim();
            if (nr.Length != 9 || nr[0] != '9' || !nr.All(char.IsDigit)) return 5;
            DateTime now = DateTime.Now;
            var inDate = PacksOf(account[0]).Where(p => p.Validade >= now).ToList();
            if (inDate.Count == 0) return 7;
            Pack pack = inDate.Where(p => p.Saldo > 0).OrderBy(p => p.Validade).FirstOrDefault();
            if (pack == null) return 6;
            pack.Saldo--;
            // An unspecified kind is taken as UTC; store local time.
            DateTime local = dataParaEnvio.Kind == DateTimeKind.Unspecified
                ? DateTime.SpecifyKind(dataParaEnvio, DateTimeKind.Utc).ToLocalTime() : dataParaEnvio.ToLocalTime();
            File.AppendAllText(PathOf("mensagens.txt"), string.Join("\t", Clean(account[0]), Clean(msgClienteID), nr, Clean(mensagem),
                prioridade.ToString(CultureInfo.InvariantCulture), local.ToString("o", CultureInfo.InvariantCulture)) + "\n", Encoding.UTF8);
            return 4;
        }

        int ObterDetalheSMS(CriterioPesquisaDetalheSMS criterioPesquisa, out ListaDetalheSMS[] listaDetalheSMS)
        {
            listaDetalheSMS = new ListaDetalheSMS[0];
            string[] a = Account();
            if (a == null) return 2;
            if (criterioPesquisa == null || criterioPesquisa.DataInicio > criterioPesquisa.DataFim) return 9;
            DateTime ini = ToLocal(criterioPesquisa.DataInicio), fim = ToLocal(criterioPesquisa.DataFim), now = DateTime.Now;
            listaDetalheSMS = ReadLines("mensagens.txt", '\t').Where(f => f.Length >= 6 && f[0] == a[0])
                .Select(f => new { f, d = DateTime.Parse(f[5], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) })
                .Where(x => x.d >= ini && x.d <= fim)
                .Select(x => new ListaDetalheSMS { MsgClienteID = x.f[1], NrTelefone = x.f[2], DataEnvio = x.d, Status = x.d > now ? "agendado" : "enviado" })
                .ToArray();
            return listaDetalheSMS.Length > 0 ? 1 : 3;
        }

        static DateTime ToLocal(DateTime d) { return d.Kind == DateTimeKind.Utc ? d.ToLocalTime() : d; }

        int AlterarPassword(string passwordNova)
        {
            string[] a = Account();
            if (a == null) return 2;
            if (string.IsNullOrEmpty(passwordNova) || passwordNova.IndexOfAny(new[] { ';', '\r', '\n' }) >= 0) return 3;
            var lines = ReadLines("contas.txt", ';').Select(f => f[0] == a[0] ? new[] { f[0], passwordNova }.Concat(f.Skip(2)).ToArray() : f);
            File.WriteAllLines(PathOf("contas.txt"), lines.Select(f => string.Join(";", f)).ToArray(), new UTF8Encoding(false));
            return 1;
        }

        // The two update operations need no login (the program calls them with empty credentials).
        bool BuscaVersaoSmsWin(out string versao)
        {
            string path = PathOf(Path.Combine("update", "SmsWin.exe"));
            versao = File.Exists(path) ? AssemblyName.GetAssemblyName(path).Version.ToString() : "";
            return versao != "";
        }

        string BuscaSmsWin(out byte[] ficheiro)
        {
            string path = PathOf(Path.Combine("update", "SmsWin.exe"));
            ficheiro = File.Exists(path) ? File.ReadAllBytes(path) : null;
            return ficheiro != null ? "" : "não existe actualização disponível.";
        }

        // Here the header holds a Gmail address (Login) and its password. Gmail is a sign-in service that is
        // not rebuilt: the contacts come from gmail.txt (email;name;number) and the Gmail password is NOT checked.
        string BuscaContactosGmail(out DataTable contactos)
        {
            contactos = null;
            string email = (headerLogin ?? "").Trim();
            var rows = ReadLines("gmail.txt", ';').Where(f => f.Length >= 3 && f[0].Trim().Equals(email, StringComparison.OrdinalIgnoreCase) && email != "").ToList();
            if (rows.Count == 0) return "sem contactos gmail para " + email + ".";
            contactos = new DataTable("Contactos");
            contactos.Columns.Add("Nome");
            contactos.Columns.Add("NrTelemovel");
            foreach (string[] f in rows) contactos.Rows.Add(f[1].Trim(), f[2].Trim());
            return "";
        }
    }
}
