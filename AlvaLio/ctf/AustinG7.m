function [FIT1, FIT2] = AustinG7(Voltage, Current, Fs, Setting)
% AustinG7  Least-squares fits to the 50 Hz voltage and current.
%   Voltage, Current: raw sample arrays, columns A, B, C, D. Fs: sampling rate from COMTRADE data.
%   Setting: 'No Model' (the default) or 'With Model' for the overcurrent element; 'With Model'
%   also fits a decaying DC offset, modelled as [1, t], in the current and leaves it out of FIT2.
%   FIT1 and FIT2 are the 50 Hz fits to each column, evaluated at the samples.
if nargin < 4
  Setting = 'No Model';
end
switch Setting
  case 'No Model'
    Offset = @(t) zeros(numel(t), 0);
  case 'With Model'
    Offset = @(t) [ones(size(t)), t];
  otherwise
    error('AustinG7:Setting', 'Setting must be ''No Model'' or ''With Model''');
end
FIT1 = fit50(Voltage, Fs, @(t) zeros(numel(t), 0));
FIT2 = fit50(Current, Fs, Offset);
end

function FIT = fit50(X, Fs, Offset)
% The 50 Hz part of the least-squares fit of [cos, sin, Offset(t)] to each column of X.
t = (0:size(X, 1) - 1)' / Fs;
M = [cos(2*pi*50*t), sin(2*pi*50*t)];
C = [M, Offset(t)] \ X;
FIT = M * C(1:2, :);
end
