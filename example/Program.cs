// The shell's part: composes the container with the module, resolves the spraying application and
// runs the actions given on the command line, printing the screen on top after each one.
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Apresentacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarAplicativo.Aplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.GerenciarSessaoDoDispositivo;
using Solribex.Maquina.Cadastro.ModeloAplicacao.DominioCapacidade.Aplicativos.Especificos;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;
using Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.DependencyInversion;
using Solribex.Maquina.Mensagens.ModuloControlador.Alarmes.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Presentation.View;

// Without a setup path it prints the usage and exits with 2, a code kept apart from the 1 that
// reports failed actions.
if (args.Length == 0)
{
    Console.Error.WriteLine("uso: dotnet run --project example -- <setup.json> <ação>...");
    return 2;
}

// The setup path is made absolute, and the module's registration is passed in so that the
// application and its screens share this one provider.
using var provider = Terminal.Compor(Path.GetFullPath(args[0]), new PulverizacaoAplicativoModeloApresentacaoContainerRegistration());
var aplicativo = provider.GetRequiredService<AplicativoPulverizacao>();
var navegacao = provider.GetRequiredService<NavigationController>();
var falhas = 0;

// Each argument after the path is one action, run in order on the same provider, so open screens
// and controller state carry over to the next action.
foreach (var acao in args.Skip(1))
{
    Console.WriteLine($"> {acao}");
    try
    {
        // "item:2" splits into ["item", "2"], and "alarme:Veiculo:1" splits into three parts.
        await Executar(acao.Split(':'));
    }
    catch (Exception erro)
    {
        // A failed action is counted and printed, and the loop goes on from whatever state that
        // action left.
        falhas++;
        Console.WriteLine($"erro: {erro.GetType().Name}: {erro.Message}");
    }
    Mostrar();
}

((IDisposable)aplicativo).Dispose();
// The application model is a singleton, so this shows whether disposing the application reached
// the instance it used.
Console.WriteLine($"fim: modelo do aplicativo descartado = {provider.GetRequiredService<ModeloAplicativoPulverizacao>().Descartado}");
return falhas == 0 ? 0 : 1;

// Menu entries go to the application and "item:N" goes to the carousel on top. "alarme" is only
// decoded and printed, and any other name is a command of the top operating screen.
Task Executar(string[] acao)
{
    switch (acao[0])
    {
        case "Navegacao": return aplicativo.Navegacao(CancellationToken.None);
        case "ConfiguracaoManutencao": return aplicativo.ConfiguracaoManutencao();
        case "ConfiguracaoOperacao": return aplicativo.ConfiguracaoOperacao();
        case "ConfiguracaoInstalacao": return aplicativo.ConfiguracaoInstalacao();
        case "RelatorioIndicadores": return aplicativo.RelatorioIndicadores();
        case "RelatorioMapa": return aplicativo.RelatorioMapa();
        case "RelatorioAlarmes": return aplicativo.RelatorioAlarmes();
        case "item":
            // Each of these throws: a top input that isn't a carousel, a missing or non-numeric N,
            // or an index past the last item.
            var carrossel = Topo().Entrada as EntradaNavegarCarrossel ?? throw new InvalidOperationException("a tela no topo não é um carrossel");
            return carrossel.Itens[int.Parse(acao[1])].Acao();
        case "alarme":
            // Enum.Parse takes the application type by name or by number, e.g. "alarme:Veiculo:1".
            var alarme = new AlarmData(new IdentidadeAlarme(Enum.Parse<IdentidadeTipoAplicacao>(acao[1]), int.Parse(acao[2])), DateTime.Now, false);
            Console.WriteLine($"alarme: nome='{alarme.Name}' prioridade='{alarme.Prioridade}' data={alarme.Date} hora={alarme.Time}");
            return Task.CompletedTask;
        default:
            // The name must match a property of ComandosPulverizacaoBasica case-sensitively.
            // "ComandoAlterarStatusSecao:3" executes that command with the boxed int 3, and a bare
            // name executes it with null.
            var comando = typeof(ComandosPulverizacaoBasica).GetProperty(acao[0]) ?? throw new ArgumentException($"ação desconhecida: {acao[0]}");
            var tela = Topo().Modelo as ComandosPulverizacaoBasica ?? throw new InvalidOperationException("a tela no topo não é uma tela de operação");
            ((ICommand)comando.GetValue(tela)!).Execute(acao.Length > 1 ? int.Parse(acao[1]) : null);
            return Task.CompletedTask;
    }
}

(object Modelo, object? Entrada) Topo() =>
    navegacao.Pilha.Count > 0 ? navegacao.Pilha[^1] : throw new InvalidOperationException("nenhuma tela aberta");

void Mostrar()
{
    if (navegacao.Pilha.Count == 0)
    {
        Console.WriteLine("tela: nenhuma");
        return;
    }

    var (modelo, entrada) = Topo();
    Console.WriteLine($"tela: {modelo.GetType().Name} ({navegacao.Pilha.Count} na pilha)");
    // A carousel lists its items with the indexes that "item:N" takes. Any other non-null input
    // prints through ToString, and a null input prints nothing.
    switch (entrada)
    {
        case EntradaNavegarCarrossel carrossel:
            Console.WriteLine($"  título: {carrossel.Titulo}");
            for (var i = 0; i < carrossel.Itens.Length; i++)
                Console.WriteLine($"  item {i}: {carrossel.Itens[i].Nome}");
            break;
        case IdentidadeTipoControlador[] tipos:
            Console.WriteLine($"  tipos de controlador: {string.Join(", ", tipos)}");
            break;
        case not null:
            Console.WriteLine($"  tipo de controlador: {entrada}");
            break;
    }

    if (modelo is ComandosPulverizacaoBasica)
    {
        Console.WriteLine($"  configuração: {modelo.GetType().GetProperty("Configuracao")!.GetValue(modelo)}");
        // The controller type is the first generic argument of the screen's direct base class. For
        // example, ModeloConfiguracaoPulverizacao<ControladorLiquidoIsobus, …> gives
        // ControladorLiquidoIsobus, whose singleton shows the toggles made so far.
        Console.WriteLine($"  controlador: {provider.GetRequiredService(modelo.GetType().BaseType!.GetGenericArguments()[0])}");
    }
}
