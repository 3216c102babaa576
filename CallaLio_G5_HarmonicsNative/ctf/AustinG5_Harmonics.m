function Harmonics = AustinG5_Harmonics(Voltage, Current, Fs, Setting)
% AustinG5_Harmonics  Harmonic amplitudes of the voltage and current.
%   Voltage, Current: raw sample arrays, columns A, B, C, D. Fs: sampling rate from COMTRADE data.
%   Setting: 'No Model' (the default) or 'With Model' for the overcurrent element; 'With Model'
%   also fits a decaying DC offset, modelled as [1, t], in the current.
%   Harmonics is the cell {VH, IH}: VH(k, c) is the amplitude of harmonic k (k*50 Hz, k = 1 to K,
%   K the highest order below Fs/2) of Voltage column c, from one least-squares fit of all K
%   orders together; IH likewise for Current.
if nargin < 4
  Setting = 'No Model';
end
switch Setting
  case 'No Model'
    Offset = @(t) zeros(numel(t), 0);
  case 'With Model'
    Offset = @(t) [ones(size(t)), t];
  otherwise
    error('AustinG5_Harmonics:Setting', 'Setting must be ''No Model'' or ''With Model''');
end
K = ceil(Fs / 100) - 1;
Harmonics = {amplitudes(Voltage, Fs, K, @(t) zeros(numel(t), 0)), amplitudes(Current, Fs, K, Offset)};
end

function H = amplitudes(X, Fs, K, Offset)
% sqrt(a^2 + b^2) of each order k from the least-squares fit of [cos, sin of k*50 Hz, Offset(t)].
t = (0:size(X, 1) - 1)' / Fs;
W = 2*pi*50*t*(1:K);
C = [cos(W), sin(W), Offset(t)] \ X;
H = sqrt(C(1:K, :).^2 + C(K+1:2*K, :).^2);
end
