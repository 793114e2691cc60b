/*
 * Declares a contract with no data members, so it serializes with no content.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class LogConsultaCEP
    {
    }
}
