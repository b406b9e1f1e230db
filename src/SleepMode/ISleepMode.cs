/*
 * Exposes an observable stream of wake-up notifications carrying no data.
 */
namespace DeepL.Models.SleepMode;

public interface ISleepMode
{
    IObservable<System.Reactive.Unit> ObserveWakeUp { get; }
}
