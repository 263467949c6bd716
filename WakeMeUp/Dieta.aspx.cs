/*
 * Lets a logged-in user add foods with quantities, keeps a running calorie total, and saves that
 * total as one meal. On the first request only, Page_Load fills the profile header and photo and
 * the food drop-down, and keeps an empty string-typed DataTable in ViewState. Button1_Click picks
 * the food by index, multiplies its calories by the quantity, appends a row and adds to
 * TextBoxConsumo. ButtonAdicionarCardapio_Click builds a Refeicao from that total and stores it
 * through the Fachada singleton.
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
using System.Collections.Generic;
using System.IO;

namespace WakeMeUp
{
    public partial class Dieta : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect ends the request, so the setup below never runs without a session
            // login.
            if (Session["login"] == null)
                Response.Redirect("index.aspx");
            if (!IsPostBack)
            {
                Usuario usuario = (Usuario)Session["login"];                
                LabelNomePerfil.Text = usuario.Nome + "!";
                LabelNomePerfil.Font.Bold = true;
                LabelNomePerfil.Font.Size = 15;
                
                int quantidadePesos = usuario.Peso.Count;
                // Requires at least one weight entry; the last one in the list is shown.
                LabelDescricaoUsuario.Text = usuario.Altura + "m - " + usuario.Peso[quantidadePesos - 1].Kilogramas + "kg";
                
                Fachada fachada = Fachada.getInstacia();
                List<Foto> foto = fachada.buscarFotos(usuario);
                // Only the first stored photo is used; with none, a default image is shown.
                if (foto.Count == 0)
                {
                    Image1.ImageUrl = "~/imagens/default.jpg";
                }
                else
                {

                    Byte[] blob = foto[0].Imagem;
                    // Writes the bytes to the same per-user file name Atividades.aspx uses,
                    // replacing it (FileMode.Create), so the Image can load it by URL.
                    BinaryWriter binaryWriter = new BinaryWriter(new FileStream(Request.ServerVariables["APPL_PHYSICAL_PATH"] + "imagens/imagemUsuario" + usuario.Id + ".jpg", FileMode.Create));
                    for (int i = 0; i < blob.Length; i++)
                    {
                        binaryWriter.Write(blob[i]);
                    }
                    binaryWriter.Close();
                    Image1.ImageUrl = "~/imagens/imagemUsuario" + usuario.Id + ".jpg";
                }
                

                // The item order must match the case numbers in Button1_Click, which selects the
                // food by SelectedIndex.
                DropDownList1.AppendDataBoundItems = true;
                DropDownList1.Items.Add("Feijão");
                DropDownList1.Items.Add("Arroz");
                DropDownList1.Items.Add("Carne de boi");
                DropDownList1.Items.Add("Lombo de porco");
                DropDownList1.Items.Add("Macarrão");

                Literal.Text = "";
                TextBoxConsumo.Text = "0";

                DataTable dataTable = new DataTable();

                dataTable.Columns.Add("Nome", System.Type.GetType("System.String"));
                dataTable.Columns.Add("Quantidade", System.Type.GetType("System.String"));
                dataTable.Columns.Add("Calorias Total", System.Type.GetType("System.String"));

                GridView1.DataSource = dataTable;

                // The table lives in ViewState between postbacks and is the only record of the
                // foods added.
                this.ViewState["DataTable"] = dataTable;
                GridView1.DataBind();
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            String item = "";
            int calorias = 0;
            // If a validator fails, nothing is added.
            if (!IsValid)
                return;
            int quantidade = Convert.ToInt32(TextBox1.Text);
            // Any index outside 0 to 4 leaves calorias at 0, so the row shows 0 consumption.
            switch (DropDownList1.SelectedIndex)
            {

                case 0:
                    item = "Feijão";
                    calorias = 32;
                    break;
                case 1:
                    item = "Arroz";
                    calorias = 11;
                    break;
                case 2:
                    item = "Carne de boi";
                    calorias = 11;
                    break;
                case 3:
                    item = "Lombo de porco";
                    calorias = 33;
                    break;
                case 4:
                    item = "Macarrão";
                    calorias = 10;
                    break;


            }

            // Example: 3 of Feijão gives 3 × 32 = 96; adding 2 of Arroz gives 22 more, bringing
            // the total to 118.
            int consumo = quantidade * calorias;

            TextBoxConsumo.Text = (Convert.ToInt32(TextBoxConsumo.Text) + consumo) + "";

            // This is the same object held in ViewState, so the new row is kept when ViewState is
            // saved.
            DataTable dataTable = (DataTable)this.ViewState["DataTable"];

            dataTable.Rows.Add(item, quantidade + "", consumo + "");

            GridView1.DataSource = dataTable;
            GridView1.DataBind();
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
        protected void ButtonAdicionarCardapio_Click(object sender, EventArgs e)
        {
            Fachada fachada = Fachada.getInstacia();
            Usuario usuario = (Usuario)Session["login"];


            // Only the running total from TextBoxConsumo is saved, with today's date and fixed
            // text for the other fields; the table rows are not stored one by one.
            Refeicao refeicao = new Refeicao(DateTime.Now.Date, "refeição", Convert.ToInt32(TextBoxConsumo.Text), "sem descrição", "não possui", "comida");
            fachada.adicionarRefeicao(refeicao, usuario);

        }
    }
}
