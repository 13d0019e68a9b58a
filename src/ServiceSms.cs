/*
 * Wraps the smsMaster client, which sends SMS and queries balance, message detail, account
 * validation and program version. Every constructor ends in startService, which creates the client
 * and attaches a header carrying login and password, plus an optional proxy. The parameterless
 * constructor reads credentials and proxy from SmsWinConfig.xml in the working directory and
 * decrypts the stored passwords with Encrypt.Desencriptar. The other methods forward to the
 * client: they turn result arrays into lists, clean message text and round send dates, and
 * _msgRetorno turns the integer result codes into Portuguese text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Data;
using SmsWin.SmsMaster;
using System.IO;
using System.Globalization;


namespace SmsWin
{
    public class ServiceSms
    {
        private ServicoSmsMaster smsMaster = null;
        /// <summary>
        /// The two-argument constructor overwrites Login and Password on this same object after
        /// this() has attached it to smsMaster.
        /// </summary>
        private ValidacaoSoapHeader vsh = null;

        public ServiceSms()
        {
            string user = string.Empty;
            string pass = string.Empty;
            ProxySettings p = null;

            // carregar password autom
            if (File.Exists("SmsWinConfig.xml"))
            {
                //carregar ficheiro
                DataSet ds = new DataSet();
                // The tables are added before ReadXml so that the file loads into this schema,
                // with PROXY_PORT typed as int.
                ds.Tables.Add(Tabelas.MANAGE());
                ds.Tables.Add(Tabelas.CONFIG());
                ds.ReadXml("SmsWinConfig.xml");

                if (ds != null)
                {
                    // Only the first MANAGE row is read. If the password was encrypted on another
                    // machine, Desencriptar returns an empty string.
                    if (ds.Tables.Contains("MANAGE") && ds.Tables["MANAGE"].Rows.Count > 0)
                    {
                        user = ds.Tables["MANAGE"].Rows[0]["USERNAME"].ToString();
                        pass = Encrypt.Desencriptar(ds.Tables["MANAGE"].Rows[0]["PASSWORD"].ToString());
                    }

                    if (ds.Tables.Contains("CONFIG") && ds.Tables["CONFIG"].Rows.Count > 0)
                    {
                        // A proxy is configured only when PROXY_IP is non-empty. A missing or
                        // unparsable port leaves TryParse's result at 0.
                        if (!string.IsNullOrEmpty(ds.Tables["CONFIG"].Rows[0]["PROXY_IP"].ToString()))
                        {
                            p = new ProxySettings();
                            p.Ip = ds.Tables["CONFIG"].Rows[0]["PROXY_IP"].ToString();
                            int port = 0;
                            int.TryParse(ds.Tables["CONFIG"].Rows[0]["PROXY_PORT"].ToString(), out port);
                            p.Port = port;
                            p.UserName = ds.Tables["CONFIG"].Rows[0]["PROXY_USERNAME"].ToString();
                            p.Password = Encrypt.Desencriptar(ds.Tables["CONFIG"].Rows[0]["PROXY_PASSWORD"].ToString());
                        }
                    }
                }
            }

            // Without the file, the service starts with empty credentials and no proxy.
            startService(user, pass, p);
        }

        

        public ServiceSms(string utilizador, string password, ProxySettings proxy)
        {
            startService(utilizador, password, proxy);
        }

        // credenciais dadas, proxy do SmsWinConfig.xml
        public ServiceSms(string utilizador, string password) : this()
        {
            // Replaces the credentials read from the file but keeps the file's proxy.
            vsh.Login = utilizador;
            vsh.Password = password;
        }

        public class ProxySettings
        {
            public string Ip { get; set; }
            public int Port { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        
        private void startService(string utilizador, string password, ProxySettings proxy)
        {
            smsMaster = new ServicoSmsMaster();
            vsh = new ValidacaoSoapHeader();

            // passar para o vsh as credenciais da licença antes de obter qualquer informação
            vsh.Login = utilizador;
            vsh.Password = password;

            // The header must be attached before any call, since the service authenticates every
            // request with it.
            smsMaster.ValidacaoSoapHeaderValue = vsh;

            //Verificar se tem Proxy
            if (proxy != null)
                smsMaster.Proxy = webProxy(proxy);
        }

        internal static WebProxy webProxy(ProxySettings proxy)
        {
            WebProxy myProxy = new WebProxy(proxy.Ip, proxy.Port);
            // Credentials are set even when the proxy username and password are empty.
            myProxy.Credentials = new NetworkCredential(proxy.UserName, proxy.Password);
            return myProxy;
        }

        public int _verificaSaldo(out List<ListaSaldoSMS> listaSaldoSMS)
        {
            ListaSaldoSMS[] lista = null;
            int res = smsMaster.VerificaSaldo(out lista);

            listaSaldoSMS = new List<ListaSaldoSMS>();
            // If the service leaves lista null, AddRange throws ArgumentNullException.
            listaSaldoSMS.AddRange(lista);

            return res;
        }

        

        public int _obterDetalheSms(CriterioPesquisaDetalheSMS pesquisaDetalheSMS, out List<ListaDetalheSMS> listaDetalheSMS)
        {
            ListaDetalheSMS[] lista = null;
            int res = smsMaster.ObterDetalheSMS(pesquisaDetalheSMS, out lista);

            listaDetalheSMS = new List<ListaDetalheSMS>();
            listaDetalheSMS.AddRange(lista);

            return res;
        }

        public int _alterarPassword(string passwordNova)
        {
            return smsMaster.AlterarPassword(passwordNova);
        }

        public int _validarCliente()
        {
            return smsMaster.ValidarCliente();
        }

        internal int _validarCliente_BuscaRevendedor(out DataSet dsRevendedor)
        {
            return smsMaster.ValidarCliente_BuscaRevendedor(out dsRevendedor);
        }

        public ListaEnvioSMS[] _enviaSms(List<ListaEnvioSMS> listaEnvioSMS, string mensagem, int nivelPrioridade, DateTime dataParaEnvio)
        {
            ListaEnvioSMS[] lista = listaEnvioSMS.ToArray();
            // Line breaks become spaces and the message is trimmed. The date is converted to UTC,
            // formatted as RFC 1123 ("r", whole seconds), parsed back and made UTC again. Example:
            // local 14:30:15.678 at UTC+1 becomes "13:30:15 GMT" and is sent as 13:30:15 UTC, so
            // fractional seconds are dropped.
            return smsMaster.EnviaSMS(lista, mensagem.Trim().Replace("\r\n", " "), nivelPrioridade, Convert.ToDateTime(dataParaEnvio.ToUniversalTime().ToString("r"), CultureInfo.InvariantCulture).ToUniversalTime());
        }

        public int _enviaSms(string msgClienteID, string nrTelefone, string mensagem, int nivelPrioridade, DateTime dataParaEnvio)
        {
            // Applies the same text and date cleaning for a single number. A null msgClienteID
            // comes from the shorter overloads.
            return smsMaster.EnviaSMS(msgClienteID, nrTelefone, mensagem.Trim().Replace("\r\n", " "), nivelPrioridade, Convert.ToDateTime(dataParaEnvio.ToUniversalTime().ToString("r"), CultureInfo.InvariantCulture).ToUniversalTime());
        }

        public int _enviaSms(string nrTelefone, string mensagem, int nivelPrioridade, DateTime dataParaEnvio)
        {
            return _enviaSms(null, nrTelefone, mensagem, nivelPrioridade, dataParaEnvio);
        }

        public int _enviaSms(string nrTelefone, string mensagem, int nivelPrioridade)
        {
            // Sends now with the given priority.
            return _enviaSms(null, nrTelefone, mensagem, nivelPrioridade, DateTime.Now);
        }

        public int _enviaSms(string nrTelefone, string mensagem)
        {
            // Sends now at priority 0.
            return _enviaSms(null, nrTelefone, mensagem, 0, DateTime.Now);
        }

        /// <summary>
        /// Codes 0 to 10 have text; any other code is returned as its number, for example 12 gives
        /// "12".
        /// </summary>
        public string _msgRetorno(int res)
        {
            switch (res)
            {
                case 0: return "erro excepção";
                case 1: return "ok";
                case 2: return "autenticação inválida";
                case 3: return "sem dados";
                case 4: return "submetido";
                case 5: return "nº telemóvel inválido";
                case 6: return "sem saldo";
                case 7: return "sem contrato activo/expirado";
                case 8: return "serviço indisponível";
                case 9: return "critério de pesquisa mal definido";
                case 10: return "operadora inválida";
                default: return res.ToString();
            }
        }

        internal bool _buscaVersaoSmsWin(out string versao)
        {
           // Passes the call straight through to the client.
           return smsMaster.BuscaVersaoSmsWin(out versao);
        }

        internal string _buscaSmsWin(out byte[] ficheiro)
        {
            return smsMaster.BuscaSmsWin(out ficheiro);
        }
    }
}
