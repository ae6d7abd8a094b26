/*
 * Checks AlarmData in four ways. The application type, as well as the code, picks the name and
 * priority, and an unknown type or a code outside 0 to 9 gives empty texts. Date and time drop
 * fractions of a second. Equality treats instants within the same second as equal but tells the
 * boolean flag apart.
 */
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;

namespace AplicativoPulverizacaoTests;

public class AlarmDataTests
{
    /// <summary>
    /// The instant carries 800 ms past the second, so -700 ms stays within the same second while +1
    /// s leaves it.
    /// </summary>
    private static readonly DateTime Instante = new(2026, 3, 5, 9, 7, 3, 800);

    [Fact]
    public void O_tipo_de_aplicacao_decide_o_nome_e_a_prioridade_do_mesmo_codigo()
    {
        // The same code 1 is used under both application types, and each type gives its own texts.
        var pulverizacao = new AlarmData(new IdentidadeAlarme(FabricaIdentidadeTipoAplicacao.Pulverizacao, 1), Instante, false);
        var veiculo = new AlarmData(new IdentidadeAlarme(FabricaIdentidadeTipoAplicacao.Veiculo, 1), Instante, false);

        Assert.Equal((StringsLiquido.AlarmDefinitionsPulverizacaoVazaoMinimaLitrosPorMinuto, StringsLiquido.AlarmDefinitionsAltaPrioridade), (pulverizacao.Name, pulverizacao.Prioridade));
        Assert.Equal((StringsLiquido.AlarmDefinitionsVeiculoVelocidadeMaxima, StringsLiquido.AlarmDefinitionsMediaPrioridade), (veiculo.Name, veiculo.Prioridade));
    }

    /// <summary>
    /// The cases are an undefined type, 7, and the codes 10 and -1, each just past one end of the
    /// range.
    /// </summary>
    [Theory]
    [InlineData((IdentidadeTipoAplicacao)7, 1)]
    [InlineData(IdentidadeTipoAplicacao.Pulverizacao, 10)]
    [InlineData(IdentidadeTipoAplicacao.Veiculo, -1)]
    public void Tipo_desconhecido_ou_codigo_fora_de_0_a_9_da_textos_vazios(IdentidadeTipoAplicacao tipo, int codigo)
    {
        var alarme = new AlarmData(new IdentidadeAlarme(tipo, codigo), Instante, false);

        Assert.Equal((string.Empty, string.Empty), (alarme.Name, alarme.Prioridade));
    }

    [Fact]
    public void Data_e_hora_sao_dia_mes_ano_e_segundos_inteiros()
    {
        var alarme = new AlarmData(new IdentidadeAlarme(FabricaIdentidadeTipoAplicacao.Pulverizacao, 0), Instante, true);

        // The 800 ms are dropped rather than rounded, so the time reads 03 seconds, not 04.
        Assert.Equal(("05/03/2026", "09:07:03"), (alarme.Date, alarme.Time));
    }

    [Fact]
    public void Alarmes_no_mesmo_segundo_sao_iguais()
    {
        var identidade = new IdentidadeAlarme(FabricaIdentidadeTipoAplicacao.Veiculo, 6);
        var primeiro = new AlarmData(identidade, Instante, false);

        Assert.True(primeiro == new AlarmData(identidade, Instante.AddMilliseconds(-700), false));
        Assert.Equal(primeiro.GetHashCode(), new AlarmData(identidade, Instante.AddMilliseconds(-700), false).GetHashCode());
        Assert.True(primeiro != new AlarmData(identidade, Instante.AddSeconds(1), false));
        // Same instant, but with the flag set, so the two are not equal.
        Assert.NotEqual(primeiro, new AlarmData(identidade, Instante, true));
    }
}
