// Stand-in for the terminal's UI framework (Solribex.Presentation.View): navigation, dialogs and
// commands, reduced to the members the module calls. It keeps what a view would show in memory.
using System.Windows.Input;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Presentation.View
{
    public enum EventLevel { Critical }

    public enum SynchronizationBehavior { Synchronized }

    /// <summary>Stack of the pushed screens: the presenter's model and the input it was given.</summary>
    public sealed class NavigationController
    {
        private readonly List<(object Modelo, object? Entrada)> pilha = [];

        public IReadOnlyList<(object Modelo, object? Entrada)> Pilha => pilha;

        public Task PushAsync<TModel, TOutput>(PresenterBase<TModel, Void, TOutput> presenter) where TModel : notnull
        {
            pilha.Add((presenter.Model, null));
            return Task.CompletedTask;
        }

        public Task PushAsync<TModel, TInput, TOutput>(PresenterBase<TModel, TInput, TOutput> presenter, TInput input) where TModel : notnull
        {
            pilha.Add((presenter.Model, input));
            return Task.CompletedTask;
        }

        public Task PopAsync()
        {
            if (pilha.Count > 0)
                pilha.RemoveAt(pilha.Count - 1);
            return Task.CompletedTask;
        }
    }

    /// <summary>Records each dialog and prints it, in place of a modal window.</summary>
    public sealed class MessageDialog
    {
        private readonly List<(string Texto, string Titulo, EventLevel Nivel)> mostradas = [];

        public IReadOnlyList<(string Texto, string Titulo, EventLevel Nivel)> Mostradas => mostradas;

        public Task ShowAsync(string texto, string titulo, EventLevel nivel)
        {
            mostradas.Add((texto, titulo, nivel));
            Console.WriteLine($"dialog [{nivel}] {titulo}: {texto}");
            return Task.CompletedTask;
        }
    }

    /// <summary>Runs its action when executed and waits for it, so errors reach the caller.</summary>
    public sealed class SynchronizedCommand : ICommand
    {
        private readonly Func<object?, Task> acao;

        public SynchronizedCommand(Func<Task> acao, SynchronizationBehavior comportamento = SynchronizationBehavior.Synchronized)
            : this(_ => acao(), comportamento) { }

        public SynchronizedCommand(Func<object?, Task> acao, SynchronizationBehavior comportamento = SynchronizationBehavior.Synchronized)
            => this.acao = acao;

        public event EventHandler? CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object? parameter) => true;

        public void Execute(object? parameter) => acao(parameter).GetAwaiter().GetResult();
    }
}

namespace Solribex.Presentation.View.UseCase
{
    public sealed class Void;

    /// <summary>Builds a new T from the container on each call.</summary>
    public sealed class Factory<T>(IServiceProvider provider) where T : notnull
    {
        public T Create() => provider.GetRequiredService<T>();
    }

    public class PresenterBase<TModel, TInput, TOutput>(TModel model) where TModel : notnull
    {
        public TModel Model { get; } = model;
    }
}
