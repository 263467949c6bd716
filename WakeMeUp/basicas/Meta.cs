using System;

namespace WakeMeUp.basicas
{
    public class Meta
    {
        private int _idMetas;
        private string _descricao;
        private DateTime _dataDaConquista;
        private string _fichaExercicios;

        /// <summary>
        /// Fields keep their defaults: null strings, Id 0 and DateTime.MinValue for Data.
        /// </summary>
        public Meta() { }

        /// <summary>
        /// Id is not set here and stays 0 until assigned separately.
        /// </summary>
        public Meta(string descricao, DateTime data, string ficha)
        {
            this._descricao = descricao;
            this._dataDaConquista = data;
            this._fichaExercicios = ficha;

        }

        /// <summary>
        /// Id da meta.
        /// </summary>
        public int Id
        {
            get { return _idMetas; }
            set { _idMetas = value; }
        }

        /// <summary>
        /// Data prevista para a conquista da meta.
        /// </summary>
        public DateTime Data
        {
            get { return _dataDaConquista; }
            set { _dataDaConquista = value; }
        }

        /// <summary>
        /// Descricao da meta.
        /// </summary>
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }

        /// <summary>
        /// Ficha de exercicios da meta.
        /// </summary>
        public string Ficha
        {
            get { return _fichaExercicios; }
            set { _fichaExercicios = value; }
        }
        
    }
}
