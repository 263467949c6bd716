/*
 * Holds one stored photo: a description, the raw file bytes and a numeric ID. The constructors
 * never set ID, so it stays zero until buscarFotos copies the IDFoto column into it.
 */
using System;

namespace WakeMeUp.basicas
{
    public class Foto
    {
        private String _descricao;
        private Byte[] _arquivo;
        private int _Id;

        public Foto()
        { }

        public Foto(String descricao, Byte[] arqv)
        {
            _descricao = descricao;
            _arquivo = arqv;
        }

        public String Descricao
        {
            set { _descricao = value; }
            get { return _descricao; }
        }

        public Byte[] Imagem
        {
            set { _arquivo = value; }
            get { return _arquivo; }
        }

        public int ID
        {
            set { _Id = value; }
            get { return _Id; }
        }
    }
}
