// Stand-in for the terminal's domain model and its services: the application model that reads the
// saved setup, the configuration service and the identities of application types, controller types
// and alarms.
using System.Text.Json;
using System.Text.Json.Serialization;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao
{
    public enum IdentidadeTipoAplicacao { Pulverizacao = 1, Veiculo = 2 }

    public static class FabricaIdentidadeTipoAplicacao
    {
        public const IdentidadeTipoAplicacao Pulverizacao = IdentidadeTipoAplicacao.Pulverizacao;
        public const IdentidadeTipoAplicacao Veiculo = IdentidadeTipoAplicacao.Veiculo;
    }
}

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloLiquido.TiposControlador
{
    /// <summary>Spraying controller types; they share their numbers with IdentidadeTipoControlador.Valor.</summary>
    public enum IdentidadeTipoControladorPulverizacao { }
}

namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados
{
    public sealed record IdentidadeTipoControlador(IdentidadeTipoAplicacao IdentidadeTipoAplicacao, int Valor);
}

namespace Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados
{
    public readonly record struct IdentidadeAlarme(IdentidadeTipoAplicacao IdentidadeTipoAplicacao, int Valor);
}

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioCapacidade.ModuloPulverizacao.ConfiguracaoAplicativos
{
    public enum IdentidadeConfiguracaoAplicativoPulverizacao
    {
        Incremental1P, Incremental1PLiga, Incremental2P, Incremental2PLiga, Incremental3P, Incremental3PLiga,
        Posicional1P, Posicional1PLiga, Posicional2P, Posicional2PLiga, Posicional3P, Posicional3PLiga,
        Isobus, IsobusLiga,
    }

    public static class ServicoConfiguracaoAplicativoPulverizacao
    {
        public static ConfiguracaoAplicativo ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao identidade) => new(identidade);
    }
}

namespace Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Configuracoes.Generico
{
    public sealed record ConfiguracaoAplicativo(IdentidadeConfiguracaoAplicativoPulverizacao Identidade);
}

namespace Solribex.Maquina.Cadastro.ModeloAplicacao.DominioControlador.Controladores.Genericos
{
    public sealed class ModeloControladorVeiculo;
}

namespace Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos
{
    /// <summary>
    /// Reads the saved setup, a JSON file whose path the host gives, anew on every call. A setup is
    /// configured when the file exists and names its configuration identity (by name or number).
    /// </summary>
    public sealed class ModeloAplicativoPulverizacao(string caminhoConfiguracao) : IDisposable
    {
        private static readonly JsonSerializerOptions opcoes = new() { Converters = { new JsonStringEnumConverter() } };

        public string? DispositivoAplicativo { get; private set; }
        public IdentidadeConfiguracaoAplicativoPulverizacao IdentidadeConfiguracaoAplicativoPulverizacao { get; private set; }
        public IReadOnlyList<IdentidadeTipoControlador> IdentidadesTiposControlador { get; private set; } = [];
        public bool Descartado { get; private set; }

        public async Task<bool> LerConfiguracao()
        {
            Configuracao? configuracao = null;
            if (File.Exists(caminhoConfiguracao))
            {
                await using var arquivo = File.OpenRead(caminhoConfiguracao);
                configuracao = await JsonSerializer.DeserializeAsync<Configuracao>(arquivo, opcoes);
            }

            DispositivoAplicativo = configuracao?.DispositivoAplicativo;
            IdentidadeConfiguracaoAplicativoPulverizacao = configuracao?.IdentidadeConfiguracaoAplicativoPulverizacao ?? default;
            IdentidadesTiposControlador = configuracao?.IdentidadesTiposControlador ?? [];
            return configuracao?.IdentidadeConfiguracaoAplicativoPulverizacao != null;
        }

        public void Dispose() => Descartado = true;

        private sealed record Configuracao(
            string? DispositivoAplicativo,
            IdentidadeConfiguracaoAplicativoPulverizacao? IdentidadeConfiguracaoAplicativoPulverizacao,
            IdentidadeTipoControlador[]? IdentidadesTiposControlador);
    }
}
