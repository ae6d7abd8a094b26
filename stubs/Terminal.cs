// Stand-in for the terminal's shell: composes the container as the terminal does, with the framework
// and device stand-ins, the other modules' screens, the saved setup's path and the loaded module's
// registration. The example and the tests both start here.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarControladores;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarEletronica;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorLiquido.ModeloApresentacao.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Maquina.Apresentacao;

public static class Terminal
{
    public static ServiceProvider Compor(string caminhoConfiguracao, ImmutableContainerBuilder modulo)
    {
        var servicos = new ServiceCollection()
            .AddSingleton<NavigationController>()
            .AddSingleton<MessageDialog>()
            .AddSingleton<Bus>()
            .AddSingleton(new SynchronizationContext())
            .AddSingleton(_ => new ModeloAplicativoPulverizacao(caminhoConfiguracao))
            .AddSingleton<ControladorLiquidoProduto1Incremental>()
            .AddSingleton<ControladorLiquidoProduto2Incremental>()
            .AddSingleton<ControladorLiquidoProduto3Incremental>()
            .AddSingleton<ControladorLiquidoProduto1Posicional>()
            .AddSingleton<ControladorLiquidoProduto2Posicional>()
            .AddSingleton<ControladorLiquidoProduto3Posicional>()
            .AddSingleton<ControladorLiquidoIsobus>()
            .AddTransient(typeof(Factory<>))
            .AddTransient(typeof(PresenterBase<,,>))
            .AddTransient<ModeloApresentacaoNavegarConfiguracao>()
            .AddTransient<ModeloApresentacaoNavegarRelatorio>()
            .AddTransient<ModeloApresentacaoNavegarCarrossel>()
            .AddTransient<ModeloApresentacaoConfiguracaoSecao>()
            .AddTransient<ModeloApresentacaoInformacoesGps>()
            .AddTransient<ModeloApresentacaoDeslocamentoLateral>()
            .AddTransient<ModeloApresentacaoConfiguracaoControladorFluxoIncremental>()
            .AddTransient<ModeloApresentacaoConfiguracaoControladorFluxo>();
        modulo.Register(servicos);
        return servicos.BuildServiceProvider();
    }
}
