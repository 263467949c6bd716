/*
 * Lets a logged-in user build a list of the day's exercises and save it. On the first request
 * only, Page_Load fills the profile header and photo and the two drop-downs, and keeps an empty
 * string-typed DataTable in ViewState. ButtonAdicionar_Click computes calories from the selected
 * exercise and intensity, appends a row to that table and adds to the running total in
 * TextBoxConsumo. Button1_Click turns each row into an Atividade and stores it through the Fachada
 * singleton.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using WakeMeUp.basicas;
using WakeMeUp.fachada;
using System.IO;
using System.Collections.Generic;

namespace WakeMeUp
{
    public partial class Atividades : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect(url) ends the request, so nothing below runs for a visitor without
            // a login in the session.
            if (Session["login"] == null)
                Response.Redirect("index.aspx");
            // Controls and the table are set up only once; on postbacks their state comes back
            // from ViewState.
            if (!IsPostBack)
            {
                Usuario usuario = (Usuario)Session["login"];               
                LabelNomePerfil.Text = usuario.Nome + "!";
                LabelNomePerfil.Font.Bold = true;
                LabelNomePerfil.Font.Size = 15;

                // Requires at least one weight entry; the label shows the last one in the list,
                // for example "1.75m - 70kg".
                int quantidadePesos = usuario.Peso.Count;
                LabelDescricaoUsuario.Text = usuario.Altura + "m - " + usuario.Peso[quantidadePesos - 1].Kilogramas + "kg";


                Fachada fachada = Fachada.getInstacia();
                List<Foto> foto = fachada.buscarFotos(usuario);

                // With no stored photo a default image is shown; otherwise only the first photo is
                // used.
                if (foto.Count == 0)
                {
                    Image1.ImageUrl = "~/imagens/default.jpg";
                }
                else
                {

                    Byte[] blob = foto[0].Imagem;
                    // The bytes are written to a per-user file under the application folder,
                    // replaced on each first load (FileMode.Create), so the Image control can
                    // point to it by URL.
                    BinaryWriter binaryWriter = new BinaryWriter(new FileStream(Request.ServerVariables["APPL_PHYSICAL_PATH"] + "imagens/imagemUsuario" + usuario.Id + ".jpg", FileMode.Create));
                    for (int i = 0; i < blob.Length; i++)
                    {
                        binaryWriter.Write(blob[i]);
                    }
                    binaryWriter.Close();
                    Image1.ImageUrl = "~/imagens/imagemUsuario" + usuario.Id + ".jpg";
                }


                // The order of these items must match the case numbers in ButtonAdicionar_Click,
                // which picks activity and intensity by SelectedIndex, and Button1_Click, which
                // maps intensity text back to its position.
                DropDownListAtividades.AppendDataBoundItems = true;
                DropDownListAtividades.Items.Add("Caminhada");
                DropDownListAtividades.Items.Add("Futebol");
                DropDownListAtividades.Items.Add("Natação");
                DropDownListAtividades.Items.Add("Bicicleta");
                DropDownListAtividades.Items.Add("Musculação");

                DropDownListIntensidade.AppendDataBoundItems = true;
                DropDownListIntensidade.Items.Add("Baixa");
                DropDownListIntensidade.Items.Add("Média");
                DropDownListIntensidade.Items.Add("Alta");

                // Start of the running calorie total that ButtonAdicionar_Click adds to.
                TextBoxConsumo.Text = "0";

                // Every column holds strings, so Button1_Click has to convert duration and
                // calories back to numbers.
                DataTable dataTable = new DataTable();

                dataTable.Columns.Add("Exercício", System.Type.GetType("System.String"));
                dataTable.Columns.Add("Duração", System.Type.GetType("System.String"));
                dataTable.Columns.Add("Intensidade", System.Type.GetType("System.String"));
                dataTable.Columns.Add("Calorias Queimadas", System.Type.GetType("System.String"));

                GridViewAtividades.DataSource = dataTable;

                // The table travels in ViewState between postbacks and is the only record of the
                // rows added so far.
                this.ViewState["DataTable"] = dataTable;
                GridViewAtividades.DataBind();
            }
        }

        protected void LinkButtonPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Perfil.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonDieta_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Dieta.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonAtividades_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Atividades.aspx");
            else
                Response.Redirect("index.aspx");
        }

        protected void LinkButtonRecados_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("Recados.aspx");
            else
               Response.Redirect("index.aspx");
        }

        protected void LinkButtonEditarPerfil_Click(object sender, EventArgs e)
        {
            if (Session["login"] != null)
                Response.Redirect("EditarUsuario.aspx");
            else
               Response.Redirect("index.aspx");
        }



        protected void ButtonAdicionar_Click(object sender, EventArgs e)
        {
            String atividade = "";
            double calorias = 0;
            // If a validator fails, nothing is computed or added.
            if (!IsValid)
                return;
            int duracao = Convert.ToInt32(TextBoxDuracao.Text);
            double multiplicador = 0;
            String intensidadeSt = "";
            // Index 0, 1 or 2 gives multiplier 0.7, 1.3 or 2; any other index leaves 0, making the
            // consumption 0.
            switch (DropDownListIntensidade.SelectedIndex)
            {
                case 0:
                    multiplicador = 0.7;
                    intensidadeSt = "Baixa";
                    break;
                case 1:
                    multiplicador = 1.3;
                    intensidadeSt = "Média";
                    break;
                case 2:
                    multiplicador = 2;
                    intensidadeSt = "Alta";
                    break;


            }

            switch (DropDownListAtividades.SelectedIndex)
            {
                case 0:
                    atividade = "Caminhada";
                    calorias = 5.2;
                    break;

                case 1:
                    atividade = "Futebol";
                    calorias = 10.4;
                    break;
                case 2:
                    atividade = "Natação";
                    calorias = 5;
                    break;
                case 3:
                    atividade = "Bicicleta";
                    calorias = 4.5;
                    break;
                case 4:
                    atividade = "Musculação";
                    calorias = 15;
                    break;


            }


            // Example: 30 of Futebol at Alta gives 30 × 10.4 × 2 = 624; 30 of Caminhada at Baixa
            // gives 30 × 5.2 × 0.7 = 109.2.
            double consumo = duracao * calorias * multiplicador;

            TextBoxConsumo.Text = (Convert.ToDouble(TextBoxConsumo.Text) + consumo) + "";

            // This is the object held in ViewState, so the added row is kept when ViewState is
            // saved at the end of the request.
            DataTable dataTable = (DataTable)this.ViewState["DataTable"];

            dataTable.Rows.Add(atividade, duracao + "", intensidadeSt, consumo + "");

            GridViewAtividades.DataSource = dataTable;
            GridViewAtividades.DataBind();


        }
        /// <summary>
        /// Rows stay in the table after saving, so each click submits every row in it.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            Fachada fachada = Fachada.getInstacia();
            Usuario usuario = (Usuario)Session["login"];
            foreach (DataRow linha in ((DataTable)this.ViewState["DataTable"]).Rows)
            {
                // Calories are stored as text; Convert.ToInt32 rounds half to even, so "109.5"
                // becomes 110 and "108.5" becomes 108.
                int calorias = Convert.ToInt32(Convert.ToDouble(linha[3]));
                // Finds the intensity item by its text and takes its position, giving back the 0,
                // 1 or 2 chosen in ButtonAdicionar_Click.
                int intensidade = DropDownListIntensidade.Items.IndexOf(DropDownListIntensidade.Items.FindByText((String)linha[2]));
                // Each activity is dated with today's date, without a time part.
                Atividade atividade = new Atividade((String)linha[0], Convert.ToInt32(linha[1]), intensidade, calorias, DateTime.Now.Date);
                fachada.adicionarAtividade(atividade, usuario);
            }
        }
    }
}
