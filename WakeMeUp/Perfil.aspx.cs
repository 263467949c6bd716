/*
 * Builds the profile page for the user in Session["login"]. It shows the name, height and latest
 * weight, computes and grades the body mass index from the last weight entry, and fetches a
 * motivational text. It also writes the first stored photo to a file under imagens so the Image
 * control can show it, and draws a chart of all weight entries. All of this runs on every request,
 * postbacks included. Adding a weight saves it, reloads the user into the session and redirects,
 * so the next Page_Load renders the new list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Drawing;
using System.IO;
using Telerik.Web.UI;
using Telerik.Charting;

using WakeMeUp.basicas;
using WakeMeUp.fachada;

namespace WakeMeUp
{
    public partial class Perfil : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Usuario usr = (Usuario)Session["login"];
            // Response.Redirect with one argument ends the current response, so the code below
            // only runs with a logged-in user.
            if (usr == null)
                Response.Redirect("index.aspx");
            LabelNomePerfil.Text = usr.Nome + "!";
            LabelNomePerfil.Font.Bold = true;
            LabelNomePerfil.Font.Size = 15;
            
            LabelSaudacaoUsuario.Text = usr.Sobrenome + ", "+ usr.Nome + "!";
            LabelSaudacaoUsuario.ForeColor = Color.FromArgb(55, 135, 232);
            LabelSaudacaoUsuario.Font.Bold = true;
            LabelSaudacaoUsuario.Font.Size = 15;

            // The last element of usr.Peso is taken as the current weight, so the list needs at
            // least one entry.
            int quantidadePesos = usr.Peso.Count;
            LabelDescricaoUsuario.Text = usr.Altura + "m - " + usr.Peso[quantidadePesos-1].Kilogramas + "kg";
            double imc = CalcularIMC(usr.Peso[quantidadePesos-1].Kilogramas, usr.Altura);
            // Five characters of the text are kept, cutting rather than rounding: 22.857… becomes
            // "22.85".
            LabelIMC.Text = Truncar(imc.ToString(), 5) + ". ";
            LabelIMC.Font.Size = 15;
            LabelResultadoIMC.Text = ResultadoIMC(imc, usr.Altura);
            LabelResultadoIMC.Font.Size = 11;

            LabelMotivacaoDoDia.Font.Bold = true;
            WakeMeUp.motivacao.Service1 servico = new WakeMeUp.motivacao.Service1();
            TextoMotivacional.Text = servico.GerarMotivacao();

            Fachada fachada = Fachada.getInstacia();
            List<Foto> foto = fachada.buscarFotos(usr);
                if (foto.Count == 0)
                {
                    Image1.ImageUrl = "~/imagens/default.jpg";
                }
                else
                {
                    byte[] blob = foto[0].Imagem;
                    // FileMode.Create overwrites this per-Id file on every load, so it holds the
                    // first photo returned by buscarFotos.
                    BinaryWriter binaryWriter = new BinaryWriter(new FileStream(Request.ServerVariables["APPL_PHYSICAL_PATH"] + "imagens/imagemUsuario" + usr.Id + ".jpg", FileMode.Create));
                    for (int i = 0; i < blob.Length; i++)
                    {
                        binaryWriter.Write(blob[i]);
                    }
                    binaryWriter.Close();
                    Image1.ImageUrl = "~/imagens/imagemUsuario" + usr.Id + ".jpg";
                }
            criarGrafico(usr.Peso);
        }
        /// <summary>
        /// Weight divided by height squared, e.g. 70 kg and 1.75 m give 70 / 3.0625 = 22.857.
        /// </summary>
        private double CalcularIMC(double peso, double altura)
        {
            return peso / (altura * altura);
        }
        private string Truncar(string texto, int tamanho)
        {
            return texto.Length > tamanho ? texto.Substring(0, tamanho) : texto;
        }
        /// <summary>
        /// Weights giving an index of 18.5 to 24.9 at this height: for 1.75 m, 3.0625 × 18.5 =
        /// 56.656 and 3.0625 × 24.9 = 76.256, shown cut to four characters as "56.6Kg e 76.2Kg".
        /// </summary>
        private string PesoIdeal(double altura)
        {
            double pesoMin = altura * altura * 18.5;
            double pesoMax = altura * altura * 24.9;

            return Truncar(pesoMin.ToString(), 4) + "Kg e " + Truncar(pesoMax.ToString(), 4) + "Kg";

        }
        /// <summary>
        /// Chooses the message and the label colour by band: below 18.5, 18.5 to under 25, 25 to
        /// under 30, 30 to under 35, 35 to under 40, and 40 or more. Besides returning the text, it
        /// writes the colour and the ideal-weight labels directly.
        /// </summary>
        private string ResultadoIMC(double imc, double altura)
        {
            string mensagem = "";
            bool imcNormal = false;

            if (imc < 18.5)
            {
                mensagem = "Cuidado! Você está abaixo do peso ideal";
                LabelResultadoIMC.ForeColor = Color.FromArgb(255, 36, 36);
            }
            else if ((imc >= 18.5) && (imc < 25))
            {
                mensagem = "Parabéns! Você está em seu peso normal!";
                LabelResultadoIMC.ForeColor = Color.FromArgb(0, 255, 0);
                imcNormal = true;
            }
            else if ((imc >= 25) && (imc < 30))
            {
                mensagem = "Atenção! Você está acima de seu peso ideal(sobrepeso)";
                LabelResultadoIMC.ForeColor = Color.FromArgb(255, 156, 0);
            }
            else if ((imc >= 30) && (imc < 35))
            {
                mensagem = "Cuidado! Você possui Obesidade grau I";
                LabelResultadoIMC.ForeColor = Color.FromArgb(255, 0, 0);
            }
            else if ((imc >= 35) && (imc < 40))
            {
                mensagem = "Cuidado! Você possui Obesidade grau II";
                LabelResultadoIMC.ForeColor = Color.FromArgb(202, 0, 0);
            }
            else if (imc >= 40)
            {
                mensagem = "Cuidado! Você possui Obesidade grau III";
                LabelResultadoIMC.ForeColor = Color.FromArgb(121, 0, 0);
            }
            // Only the normal band sets imcNormal, so an index that matches no band, such as NaN,
            // also shows the ideal weight but with an empty message.
            if (!imcNormal)
            {
                LabelSeuPesoIdealEh.Text = "Para sua altura, o peso ideal é entre ";
                LabelPesoIdeal.Font.Size = 13;
                LabelPesoIdeal.Font.Bold = true;
                LabelPesoIdeal.Text = PesoIdeal(altura);
                LabelPesoIdeal.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            }
            return mensagem;
        }
        protected void LinkButtonPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Perfil.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonDieta_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Dieta.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonAtividades_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Atividades.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonRecados_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Recados.aspx");
            else Response.Redirect("index.aspx");
        }
        protected void LinkButtonEditarPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("EditarUsuario.aspx");
            else Response.Redirect("index.aspx");
        }

        protected void ButtonAdicionarPeso_Click(object sender, EventArgs e)
        {
            if (!IsValid)
                return;
            Fachada fachada = Fachada.getInstacia();
            // DateTime.Now.Date stores today with the time set to midnight.
            Peso peso = new Peso(Convert.ToDouble(TextBoxNovoPeso.Text), DateTime.Now.Date);
            Usuario usr = (Usuario)Session["login"];
            fachada.adicionarPeso(peso, usr);   
            // The session copy is replaced with a fresh load so that usr.Peso contains the new
            // weight. Page_Load already ran for this postback with the old list, so the redirect
            // starts a new request that renders it.
            Session["login"] = fachada.buscarPorLogin(usr);
            Response.Redirect("Perfil.aspx");
        }


        /// <summary>
        /// Builds a line chart with one point per weight, in list order, labelled day/month/year
        /// without zero padding. The chart is appended to the end of the page's control tree, after
        /// the controls declared in the markup.
        /// </summary>
        private void criarGrafico(List<Peso> pesos)
        {
            RadChart cPeso = new RadChart();
            cPeso.Chart.Appearance.Position.X = 300;
            cPeso.ChartTitle.TextBlock.Text = "Gráfico Peso";
            cPeso.Skin = "DeepBlue";

            ChartSeries cs = new ChartSeries();
            cs.Name = "Peso";
            cs.Type = ChartSeriesType.Line;
            string dataPeso;
            for (int i = 0; i < pesos.Count; i++)
            {
                dataPeso = pesos[i].Data.Day + "/" + pesos[i].Data.Month + "/" + pesos[i].Data.Year;
                cs.AddItem(pesos[i].Kilogramas, dataPeso);
            }
            cPeso.Series.Add(cs);
            this.Page.Controls.Add(cPeso);
        }
    }
}
