/*
 * Turns an alarm identity and a timestamp into fixed display text: a localized alarm name, a
 * priority label, and zero-padded date and time strings. The constructor passes the identity to
 * IdentificarAlarme, which picks the spraying or the vehicle table by application type. That table
 * then maps the numeric value to a name and priority taken from StringsLiquido. Equality and
 * hashing both use the same five properties, so two alarms built from the same identity, the same
 * second and the same summary flag compare equal.
 */
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

public readonly struct AlarmData : IEquatable<AlarmData>
{
    public AlarmData(IdentidadeAlarme identidadeAlarme, DateTime date, bool alarmeResumido)
    {
        // IdentificarAlarme reads only its argument and writes only its out parameters, so it can
        // run before any property is assigned.
        IdentificarAlarme(identidadeAlarme, out var name, out var prioridade);

        Name = name;
        Prioridade = prioridade;
        // The date is built by hand in day/month/year order with a four-digit year, so it does not
        // follow the culture's date pattern; day 5, month 3, year 987 gives "05/03/0987".
        Date = $"{date.Day:00}/{date.Month:00}/{date.Year:0000}";
        // The hour is on a 24-hour clock and fractions of a second are dropped, so 14:07:09.800
        // gives "14:07:09". Two alarms within the same second therefore get the same Time text.
        Time = $"{date.Hour:00}:{date.Minute:00}:{date.Second:00}";
        AlarmeResumido = alarmeResumido;
    }

    /// <summary>
    /// Name and Prioridade are empty strings when the identity matches no table entry.
    /// </summary>
    public string Name { get; }
    public string Date { get; }
    public string Time { get; }
    public string Prioridade { get; }
    public bool AlarmeResumido { get; }

    /// <summary>
    /// Both operators go through the typed Equals, so comparing two values does not box them.
    /// </summary>
    public static bool operator ==(AlarmData left, AlarmData right) => left.Equals(right);
    public static bool operator !=(AlarmData left, AlarmData right) => !(left == right);

    public override bool Equals(object? obj)
    {
        return obj is AlarmData it && Equals(it);
    }

    public override int GetHashCode()
    {
        // The hash uses exactly the members Equals compares, so equal values always produce equal
        // hashes.
        return HashCode.Combine(Name, Date, Time, Prioridade, AlarmeResumido);
    }

    public bool Equals(AlarmData other)
    {
        return Name == other.Name && Date == other.Date && Time == other.Time && Prioridade == other.Prioridade && AlarmeResumido == other.AlarmeResumido;
    }

    /// <summary>
    /// Starts both outputs as empty strings. An application type that is neither Pulverizacao nor
    /// Veiculo leaves them empty.
    /// </summary>
    private void IdentificarAlarme(IdentidadeAlarme identidadeAlarme, out string name, out string prioridade)
    {
        name = string.Empty;
        prioridade = string.Empty;

        if (identidadeAlarme.IdentidadeTipoAplicacao == FabricaIdentidadeTipoAplicacao.Pulverizacao)
        {
            IdentificarAlarmePulverizacao(identidadeAlarme, out name, out prioridade);
        }
        else if (identidadeAlarme.IdentidadeTipoAplicacao == FabricaIdentidadeTipoAplicacao.Veiculo)
        {
            IdentificarAlarmeVeiculo(identidadeAlarme, out name, out prioridade);
        }
    }

    private void IdentificarAlarmePulverizacao(IdentidadeAlarme identidadeAlarmePulverizacao, out string name, out string prioridade)
    {
        name = string.Empty;
        prioridade = string.Empty;

        // Each case sets name and priority together. A value outside 0 to 9 matches no case and
        // keeps the empty strings set above.
        switch (identidadeAlarmePulverizacao.Valor)
        {
            case 0:
                name = StringsLiquido.AlarmDefinitionsNenhum;
                prioridade = StringsLiquido.AlarmDefinitionsBaixaPrioridade;
                break;
            case 1:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoVazaoMinimaLitrosPorMinuto;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 2:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoCapacidadeTanqueMinimaLitros;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
            case 3:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoDoseAltas;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 4:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoDoseBaixada;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 5:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoFluxoParado;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 6:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoPerdaDeSinalGps;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 7:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoFalhaFecharVálvula;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 8:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoSistemaCalibrado;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
            case 9:
                name = StringsLiquido.AlarmDefinitionsPulverizacaoTanqueAbastercido;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
        }
    }

    /// <summary>
    /// Uses the same 0 to 9 value range as the spraying table, but the same number means a
    /// different alarm here. For example, value 1 is maximum speed with medium priority, while in
    /// the spraying table it is minimum flow with high priority.
    /// </summary>
    private void IdentificarAlarmeVeiculo(IdentidadeAlarme identidadeAlarme, out string name, out string prioridade)
    {
        name = string.Empty;
        prioridade = string.Empty;

        switch (identidadeAlarme.Valor)
        {
            case 0:
                name = StringsLiquido.AlarmDefinitionsVeiculoNenhum;
                prioridade = StringsLiquido.AlarmDefinitionsBaixaPrioridade;
                break;
            case 1:
                name = StringsLiquido.AlarmDefinitionsVeiculoVelocidadeMaxima;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
            case 2:
                name = StringsLiquido.AlarmDefinitionsVeiculoVelocidadeAngularMaxima;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
            case 3:
                name = StringsLiquido.AlarmDefinitionsVeiculoDesvioTrajetoria;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 4:
                name = StringsLiquido.AlarmDefinitionsVeiculoSaiuDaBordadura;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 5:
                name = StringsLiquido.AlarmDefinitionsVeiculoTipoDeSinalGPS;
                prioridade = StringsLiquido.AlarmDefinitionsMediaPrioridade;
                break;
            case 6:
                name = StringsLiquido.AlarmDefinitionsVeiculoPerdaDeSinalGPS;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 7:
                name = StringsLiquido.AlarmDefinitionsVeiculoQuantidadeBaixasDeSatelite;
                prioridade = StringsLiquido.AlarmDefinitionsAltaPrioridade;
                break;
            case 8:
                // Values 8 and 9 are the only vehicle alarms besides 0 that carry low priority.
                name = StringsLiquido.AlarmDefinitionsVeiculoBandeira;
                prioridade = StringsLiquido.AlarmDefinitionsBaixaPrioridade;
                break;
            case 9:
                name = StringsLiquido.AlarmDefinitionsVeiculoGanhaSinhalGPS;
                prioridade = StringsLiquido.AlarmDefinitionsBaixaPrioridade;
                break;
        }
    }
}
