// Stand-in for the shell's presentation assembly: the abstract application that the terminal loads,
// and the other modules' screens the spraying application opens. The screens hold nothing: only their
// type and the input pushed with them are seen.
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos
{
    public sealed class ModeloApresentacaoNavegarConfiguracao;

    public sealed class EntradaNavegarConfiguracao;

    public sealed class ModeloApresentacaoNavegarRelatorio;

    public sealed class EntradaNavegarRelatorio;

    /// <summary>The menu entries that the shell calls on the spraying application.</summary>
    public abstract class AplicativoPulverizacao
    {
        protected AplicativoPulverizacao(
            NavigationController navigationController,
            Factory<PresenterBase<ModeloApresentacaoNavegarConfiguracao, EntradaNavegarConfiguracao, Void>> fabricaNavegarConfiguracao,
            Factory<PresenterBase<ModeloApresentacaoNavegarRelatorio, EntradaNavegarRelatorio, Void>> fabricaNavegarRelatorio) { }

        public abstract Task Navegacao(CancellationToken cancellationToken);
        public abstract Task ConfiguracaoOperacao();
        public abstract Task ConfiguracaoInstalacao();
        public abstract Task ConfiguracaoManutencao();
        public abstract Task RelatorioIndicadores();
        public abstract Task RelatorioMapa();
        public abstract Task RelatorioAlarmes();
    }
}

namespace Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo
{
    public sealed class ModeloApresentacaoNavegarCarrossel;

    public sealed record EntradaNavegarCarrossel(string Titulo, ItemNavegarCarrossel[] Itens);

    public sealed record ItemNavegarCarrossel(string Nome, Func<Task> Acao, string Imagem, string ImagemPressionada);
}

namespace Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarControladores
{
    public sealed class ModeloApresentacaoConfiguracaoSecao;
}

namespace Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarEletronica
{
    public sealed class ModeloApresentacaoInformacoesGps;

    public sealed class ModeloApresentacaoDeslocamentoLateral;
}
