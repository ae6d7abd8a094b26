// Stand-in for the liquid controllers' assembly: the alarm strings, the flow screens that the
// maintenance menu opens, and the seven controllers, each a device stand-in holding the state that the
// operating screens change.
namespace Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao
{
    public sealed class ModeloApresentacaoConfiguracaoControladorFluxoIncremental;

    public sealed class ModeloApresentacaoConfiguracaoControladorFluxo;

    public static class StringsLiquido
    {
        public const string AlarmDefinitionsAltaPrioridade = "Alta";
        public const string AlarmDefinitionsMediaPrioridade = "Média";
        public const string AlarmDefinitionsBaixaPrioridade = "Baixa";
        public const string AlarmDefinitionsNenhum = "Nenhum";
        public const string AlarmDefinitionsPulverizacaoVazaoMinimaLitrosPorMinuto = "Vazão mínima (L/min)";
        public const string AlarmDefinitionsPulverizacaoCapacidadeTanqueMinimaLitros = "Tanque abaixo do mínimo (L)";
        public const string AlarmDefinitionsPulverizacaoDoseAltas = "Dose alta";
        public const string AlarmDefinitionsPulverizacaoDoseBaixada = "Dose baixa";
        public const string AlarmDefinitionsPulverizacaoFluxoParado = "Fluxo parado";
        public const string AlarmDefinitionsPulverizacaoPerdaDeSinalGps = "Pulverização: perda de sinal GPS";
        public const string AlarmDefinitionsPulverizacaoFalhaFecharVálvula = "Falha ao fechar válvula";
        public const string AlarmDefinitionsPulverizacaoSistemaCalibrado = "Sistema calibrado";
        public const string AlarmDefinitionsPulverizacaoTanqueAbastercido = "Tanque abastecido";
        public const string AlarmDefinitionsVeiculoNenhum = "Veículo: nenhum";
        public const string AlarmDefinitionsVeiculoVelocidadeMaxima = "Velocidade máxima";
        public const string AlarmDefinitionsVeiculoVelocidadeAngularMaxima = "Velocidade angular máxima";
        public const string AlarmDefinitionsVeiculoDesvioTrajetoria = "Desvio de trajetória";
        public const string AlarmDefinitionsVeiculoSaiuDaBordadura = "Saiu da bordadura";
        public const string AlarmDefinitionsVeiculoTipoDeSinalGPS = "Tipo de sinal GPS";
        public const string AlarmDefinitionsVeiculoPerdaDeSinalGPS = "Veículo: perda de sinal GPS";
        public const string AlarmDefinitionsVeiculoQuantidadeBaixasDeSatelite = "Poucos satélites";
        public const string AlarmDefinitionsVeiculoBandeira = "Bandeira";
        public const string AlarmDefinitionsVeiculoGanhaSinhalGPS = "Sinal GPS recuperado";
    }
}

namespace Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores
{
    /// <summary>On/off and automatic cut, for the whole boom and for each section by number.</summary>
    public abstract class ControladorLiquidoBase
    {
        private readonly SortedSet<int> secoesLigadas = [];
        private readonly SortedSet<int> secoesComCorte = [];

        public bool Ligado { get; private set; }
        public bool CorteAutomatico { get; private set; }
        public IReadOnlySet<int> SecoesLigadas => secoesLigadas;
        public IReadOnlySet<int> SecoesComCorte => secoesComCorte;

        public Task AlterarStatus()
        {
            Ligado = !Ligado;
            return Task.CompletedTask;
        }

        public Task AlterarCorte()
        {
            CorteAutomatico = !CorteAutomatico;
            return Task.CompletedTask;
        }

        public Task AlterarStatusSecao(int secao) => Alternar(secoesLigadas, secao);

        public Task AlterarCorteSecao(int secao) => Alternar(secoesComCorte, secao);

        private static Task Alternar(SortedSet<int> secoes, int secao)
        {
            if (!secoes.Remove(secao))
                secoes.Add(secao);
            return Task.CompletedTask;
        }

        public override string ToString() =>
            $"{GetType().Name}: ligado={Ligado} corte automático={CorteAutomatico} " +
            $"seções ligadas=[{string.Join(",", secoesLigadas)}] seções com corte=[{string.Join(",", secoesComCorte)}]";
    }

    public sealed class ControladorLiquidoProduto1Incremental : ControladorLiquidoBase;
    public sealed class ControladorLiquidoProduto2Incremental : ControladorLiquidoBase;
    public sealed class ControladorLiquidoProduto3Incremental : ControladorLiquidoBase;
    public sealed class ControladorLiquidoProduto1Posicional : ControladorLiquidoBase;
    public sealed class ControladorLiquidoProduto2Posicional : ControladorLiquidoBase;
    public sealed class ControladorLiquidoProduto3Posicional : ControladorLiquidoBase;
    public sealed class ControladorLiquidoIsobus : ControladorLiquidoBase;
}
