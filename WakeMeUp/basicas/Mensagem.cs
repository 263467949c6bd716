/*
 * Holds one message as plain data: its text, the sender as an int, a date and an Id that stays 0
 * until set. FachadaTests stores the sending user's Id in Remetente.
 */
using System;

namespace WakeMeUp.basicas
{
    public class Mensagem
    {
        private int _id;
        private String _texto;
        private int _remetente;
        private DateTime _data;

        public Mensagem()
        { }

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public String Texto
        {
            set { _texto = value; }
            get { return _texto; }
        }

        public int Remetente
        {
            set { _remetente = value; }
            get { return _remetente; }
        }

        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }
    }
}
