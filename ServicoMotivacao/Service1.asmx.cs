/*
 * Serves a single SOAP operation over ASP.NET's ASMX web service stack. It returns one Portuguese
 * motivational quote chosen at random from a fixed set of thirty-one. No state is kept between
 * requests, and calls need no particular order: each call draws a number and maps it to a quote.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;


namespace WebService
{
    /// <summary>
    /// The WebService attribute sets the XML namespace for the service's SOAP messages and WSDL.
    /// WebServiceBinding declares that the binding conforms to WS-I Basic Profile 1.1.
    /// ToolboxItem(false) keeps the class out of the visual designer's toolbox.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Service1 : System.Web.Services.WebService
    {

        /// <summary>
        /// WebMethod exposes this method as a SOAP operation that takes no parameters and returns a
        /// string. It builds a fresh Random on every call, so no generator or other field is shared
        /// between requests or threads.
        /// </summary>
        [WebMethod]
        public string GerarMotivacao()
        {
            // This starting value is only returned if x matched no case, and the range drawn below
            // rules that out.
            string frase = "" ;
            Random rand = new Random();
            // Next's upper bound is exclusive, so x is an integer from 0 to 30 inclusive. That
            // gives thirty-one possible values, one for each case below, and each is equally
            // likely. If a quote is added or removed, this bound must change with the case list,
            // or the new quote will never be picked, or the empty starting value will be returned.
            int x = rand.Next(0, 31);
        // The switch maps each drawn number to exactly one quote. Every case ends in break, so
        // only the matching assignment runs.
        switch (x)
        {
            // Each case label is a value x can take. For example, a draw of 0 returns the quote
            // about goals, and a draw of 30 returns the last one.
            case 0:
                frase = "Metas são necessárias não apenas para nos motivar. Elas são essenciais para nos mantermos vivos.";
                break;
            case 1:
                 frase = "Nenhum de nós é tão esperto quanto todos nós. (Phil Condit)";
                break;
            case 2:
                 frase = "Somos partes importantes de um todo; todo o equilíbrio harmonial vem da junção universal.(Papillon Vicente)";
                break;
            case 3:
                 frase = "Não encontre defeitos, encontre soluções, qualquer um sabe queixar-se. (Henry Ford)";
                break;
            case 4:
                frase = "Os únicos limites do homem são: o tamanho das suas idéias e o grau da sua dedicação. (F. Veiga)";
                break;
            case 5:
                 frase = "Quando sou tentado a criticar, mordo a língua: quando sou levado a elogiar grito do alto dos telhados. (O.G. Mandino)";
                break;
            case 6:
                 frase = "Vamos, dorminhoco: não desperdice a vida. Já vais ter muito que dormir na sepultura. (Benjamin Franklin)";
                break;
            case 7:
                frase = "Não siga por onde o caminho possa ir. Vá por onde não há caminho e deixe uma trilha.";
                break;
            case 8:
                frase = "Por mais longa que seja à noite, o sol volta sempre a brilhar.";
                break;
            case 9:
                frase ="A alegria está na luta, na tentativa, no sofrimento envolvido. Não na vitória propriamente dita. (Mahatma Gandhi)";
                break;
            case 10:
                frase = "Se queres ser feliz amanhã, tenta hoje mesmo.(Liang Tzu)";
                break;
            case 11:
                frase = "Eu acredito na sorte: de que outra maneira você pode explicar o sucesso daqueles que você não gosta? (Jean Cocteau)";
                break;
            case 12:
                 frase = "A sorte respeita os valentes e oprime os covardes.(Sêneca)";
                  break;
            case 13:
                frase = " Basta um minuto para se fazer um herói; mas é preciso uma vida inteira para se fazer um homem de bem. ( Paul Brulart)";
                break;
            case 14:
                frase = "Se o seu inimigo estiver com fome, dê comida a ele; se estiver com sede, dê água. Porque assim você o fará queimar de remorso e vergonha. Não deixem que o mal vença vocês, mas vençam o mal com o bem.";
                break;
            case 15:
                frase = "Os fatos não mudam, mas a mudança de pensamentos sobre a realidade traz mudança de atitudes diante dos fatos.";
                break;
            case 16:
                 frase = "Se tudo na vida é relativo, relativa também é a idéia que cada um faz de FELICIDADE.";
                      break;
            case 17:
                 frase = "Os primeiros passos são inúteis quando não se percorre o caminho até o fim.(Shankara)";
                break;
            case 18:
                 frase = "Nunca é tão fácil perder-se como quando se julga conhecer o caminho.";
                  break;
            case 19:
                 frase = "Nós não sabemos quem realmente somos até que possamos ver o que somos capazes de fazer. (Martha Grimes)";
                      break;
            case 20:
                frase = "Nosso alvo na vida deveria ser não o de ultrapassar os outros, mas o de ultrapassar a nós mesmos. (Babcock)";
                break;
            case 21:
                frase = "O homem que consagra suas horas com infatigável empenho a honrosos objetivos, traça luminosamente o seu destino. (Edward Kong)";
                break;
            case 22:
                frase = "O maior erro é a pressa antes do tempo e a lentidão ante a oportunidade.";
                break;
            case 23:
                 frase = "Fácil é ouvir a música que toca. Difícil é ouvir a sua consciência. Acenando o tempo todo, mostrando nossas escolhas erradas. Fácil é ditar regras. Difícil é segui-las. Ter a noção exata de nossas próprias vidas, ao invés de ter noção da vida dos outros. (Drummond)";
                break;
            case 24:
                frase = "O pensamento faz o homem; por isso o bom pensamento é a coisa mais importante da vida. (James Allen)";
                break;
            case 25:
                 frase = "É sempre melhor ser otimista do que ser pessimista. Até que tudo dê errado, o otimista sofreu menos. (Armando Nogueira)";
                 break;
            case 26:
                frase = "Não diga que não pode sem que ao menos tente fazer.";
                break;
            case 27:
                frase = "A grande coisa neste mundo não é saber onde estamos, mas para que direção estamos indo.";
                break;
            case 28:
                frase = "A felicidade e a saúde são incompatíveis com a ociosidade. (Aristóteles)";
                break;
            case 29:
                frase = "Se você espera por condições ideais você nunca fará nada. (Eclesiastes)";
                break;
            // This is the highest value Next(0, 31) can produce, so it is the last reachable case.
            case 30:
                frase = "Cuidado com seus pensamentos, pensamentos geram palavras, palavras geram atitudes, atitudes geram hábitos e os hábitos formam a personalidade.";
                break;
        }
            // The chosen quote is returned as it is written, including any leading space or
            // attribution in parentheses, and becomes the SOAP response body.
            return frase;
        }
    }
}
