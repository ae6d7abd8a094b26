using System.Windows.Input;

namespace Solribex.Maquina.Controladores.AplicativoPulverizacao.ModeloApresentacao.Base;

/// <summary>
/// The commands every operating screen offers to its view, whatever its liquid controller.
/// </summary>
public interface ComandosPulverizacaoBasica
{
    ICommand ComandoAlterarStatus { get; }
    ICommand ComandoAlterarStatusSecao { get; }
    ICommand ComandoAlterarCorte { get; }
    ICommand ComandoAlterarCorteSecao { get; }
    ICommand ComandoVoltar { get; }
    ICommand ComandoDose { get; }
    ICommand ComandoAlarme { get; }
    ICommand ComandoTanque { get; }
    ICommand ComandoCalibracao { get; }
    ICommand ComandoSimulacao { get; }
}
